/*
 * Screens two kinds of input. ExternalUrl returns a Uri only for a clean absolute http or https
 * address with a host, and null otherwise. Allowed matches each HTTP method against a fixed list
 * of /v1 routes and returns false for anything not listed.
 */
using System;
using System.Text.RegularExpressions;

namespace BotClient {
    internal static class BridgePolicy {
        public static Uri ExternalUrl(string value) {
            if (string.IsNullOrWhiteSpace(value) || value.Length > 4096 || value != value.Trim()) return null;
            foreach (char character in value) if (char.IsControl(character)) return null;
            // Relative inputs such as "/v1/bots" fail here; other schemes, such as file, fail on
            // the next line.
            Uri uri; if (!Uri.TryCreate(value, UriKind.Absolute, out uri)) return null;
            return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps) && !string.IsNullOrEmpty(uri.Host) ? uri : null;
        }

        public static bool Allowed(string method, string path) {
            // A ".." anywhere is refused, even inside the query string, and so is any backslash;
            // both checks run before the query is split off.
            if (string.IsNullOrEmpty(path) || path.Length > 3000 || path.Contains("\\") || path.Contains("..")) return false;
            // Only the part before the first '?' is matched, so the query string is never checked
            // against the route lists.
            string route = path.Split('?')[0];
            if (method == "GET") return route == "/v1/local-workers" || route == "/v1/notes" || route == "/v1/notes/files" || route == "/v1/notes/files/content" || route == "/v1/bots" || route == "/v1/settings" || route == "/v1/turns/active" || route == "/v1/workspace" || route == "/v1/codex/limits" || route == "/v1/releases/status" ||
                    Regex.IsMatch(route, "^/v1/(?:skills|groups)(?:/[A-Za-z0-9_-]+)?$") ||
                    Regex.IsMatch(route, "^/v1/bots/[A-Za-z0-9_-]+(?:/(?:execution|chat-history|search|life|memory|files|turns|routines)(?:/[A-Za-z0-9_-]+)?)?$");
            if (method == "POST") return route == "/v1/notes" || route == "/v1/notes/delete" || route == "/v1/notes/forward" || route == "/v1/notes/files/upload" || route == "/v1/bots" || route == "/v1/skills" || route == "/v1/groups" ||
                Regex.IsMatch(route, "^/v1/bots/[A-Za-z0-9_-]+/files/upload$") ||
                Regex.IsMatch(route, "^/v1/groups/[A-Za-z0-9_-]+/messages$") ||
                Regex.IsMatch(route, "^/v1/bots/[A-Za-z0-9_-]+/(?:messages/delete|read|handoff|duplicate|delete|routines|turns(?:/[A-Za-z0-9_-]{16,80}/cancel)?|routines/[A-Za-z0-9_-]+/run|proposals/[A-Za-z0-9_-]+/(?:accept|dismiss))$");
            if (method == "PUT") return route == "/v1/settings" ||
                Regex.IsMatch(route, "^/v1/bots/[A-Za-z0-9_-]+(?:/(?:execution|memory|state|routines/[A-Za-z0-9_-]+))?$") ||
                Regex.IsMatch(route, "^/v1/(?:skills|groups)/[A-Za-z0-9_-]+$");
            // The method comparison is exact, so any other method, including a lowercase "get", is
            // refused.
            return method == "DELETE" && (Regex.IsMatch(route, "^/v1/(?:skills|groups)/[A-Za-z0-9_-]+$") || Regex.IsMatch(route, "^/v1/bots/[A-Za-z0-9_-]+/routines/[A-Za-z0-9_-]+$"));
        }
    }
}
