/*
 * Builds chat display data. Terminal names the four final turn states, and Messages returns a copy
 * of the stored history, adding a not-yet-stored user message for the recent view.
 */
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BotClient {
    internal static class ChatView {
        public static bool Terminal(string state) {
            return state == "succeeded" || state == "failed" || state == "interrupted" || state == "cancelled";
        }

        public static JArray Messages(JArray stored, JObject pending, string botId, bool recent) {
            JArray output = (JArray)stored.DeepClone();
            // The pending message is added only for this bot and only while no stored item has its
            // request_id as source_id, so it is not shown twice once stored.
            if (recent && pending != null && (string)pending["bot_id"] == botId && !output.Any(item => (string)item["source_id"] == (string)pending["request_id"])) {
                // A missing ts becomes "", and a missing status becomes "sending".
                output.Add(new JObject { ["role"]="user", ["text"]=(string)pending["message"], ["source_id"]=(string)pending["request_id"], ["ts"]=(string)pending["ts"] ?? "", ["turn_status"]=(string)pending["status"] ?? "sending" });
            }
            return output;
        }
    }
}
