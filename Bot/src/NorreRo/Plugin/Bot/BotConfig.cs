/*
 * Turns the plugin's stored string settings into an immutable record and describes the form that
 * collects them. From reads each key, parses and bounds it, and falls back to the property
 * defaults, so the keys in Declare and in From must stay identical. ConsentFor builds the
 * visitor-facing consent text from the chosen template, and ConsentVersion hashes that finished
 * text into a short tag. SafeLink and SafeImage keep only same-site paths or https addresses.
 */
using System.Globalization;
using System.Text.RegularExpressions;

namespace NorreRo.Plugin.Bot;

/// <summary>
/// The whole plugin configuration. The settings grow by hand: every new
/// knob is declared in Declare() once and read once in From() — that keeps
/// it in one place. The defaults belong here too, not hidden in the settings
/// system, so the widget uses them before anything has been saved at all.
/// </summary>
internal sealed record BotConfig
{
    /// <summary>
    /// Used three times: as the property default, as From's fallback for a blank name, and as the
    /// form default in Declare, so changing it here changes all three.
    /// </summary>
    public const string DefaultName = "Assistent";

    // --- Look and behaviour ---------------------------------------------

    /// <summary>What the bot calls itself.</summary>
    public string Name { get; init; } = DefaultName;

    /// <summary>Opening line. Empty: the built-in one applies.</summary>
    public string Greeting { get; init; } = "";

    /// <summary>Avatar image.</summary>
    public string Avatar { get; init; } = "";

    /// <summary>Paint primary buttons, bubble and checkmarks in the integration colour.</summary>
    public bool UseAccent { get; init; } = true;

    /// <summary>Bot-specific colour when no integration colour applies.</summary>
    public string Color { get; init; } = "#2563eb";

    /// <summary>
    /// From only ever produces "left" or "right": any stored value other than exactly "left",
    /// including "Left" or " left", becomes "right".
    /// </summary>
    public string Position { get; init; } = "right";

    /// <summary>Floating bubble. Off: the widget comes as an embedded card.</summary>
    public bool Bubble { get; init; } = true;

    /// <summary>Placeholder of the entry field. Empty: built-in hint text.</summary>
    public string Placeholder { get; init; } = "";

    // --- How it answers ---------------------------------------------------

    /// <summary>Extra instruction for all languages: tone, limits ("only about our shop").</summary>
    public string Instruction { get; init; } = "";

    /// <summary>Answer when the homepage holds no answer.</summary>
    public string Fallback { get; init; } = "";

    /// <summary>Show the sources of an answer as links.</summary>
    public bool ShowSources { get; init; } = true;

    /// <summary>
    /// May the bot mention the signed-in visitor by name? Off: it only knows
    /// that someone is signed in and takes no role into account — the safe
    /// default, since it only ever gets public data anyway.
    /// </summary>
    public bool MemberData { get; init; } = false;

    // --- Limits (against Kostenexplosion) ---------------------------------

    /// <summary>Answer length in tokens (1 token ~ 3-4 characters).</summary>
    public int MaxAnswerTokens { get; init; } = 1500;

    /// <summary>Questions longer than this are cut off before the model sees them.</summary>
    public int MaxQuestionChars { get; init; } = 1000;

    /// <summary>Questions a visitor may ask per day. 0: no limit.</summary>
    public int PerVisitorDay { get; init; } = 30;

    /// <summary>Tokens a visitor may use per day. 0: no limit.</summary>
    public long PerVisitorTokens { get; init; } = 60000L;

    /// <summary>Tokens for the whole month. 0: no limit (own risk).</summary>
    public long PerMonthTokens { get; init; } = 2000000L;

    /// <summary>Short hint when the limit hits — in the visitor's language. Empty: built-in text.</summary>
    public string LimitText { get; init; } = "";

    // --- Data protection ---------------------------------------------------

    /// <summary>For how many days the bot is allowed to keep the questions. 0: forever.</summary>
    public int KeepDays { get; init; } = 0;

    /// <summary>Ask the visitor for consent before the first question goes to the model.</summary>
    public bool Consent { get; init; } = false;

    /// <summary>
    /// From rejects any stored template not in this list, and Declare builds the choice options
    /// from it. A new entry needs a label under "bot.set.ct." and, unless it is "custom", a text
    /// under "bot.consent." for ConsentFor.
    /// </summary>
    public static readonly string[] ConsentTemplates = ["eu", "dpf", "thirdcountry", "custom"];
    public string ConsentTemplate { get; init; } = "thirdcountry";

    /// <summary>Who receives the queries — only asked for in the non-EU templates.</summary>
    public string ConsentProvider { get; init; } = "";
    public string ConsentCountry { get; init; } = "";
    /// <summary>
    /// Also the value From uses when the stored link is empty or SafeLink rejects it; it starts
    /// with a single slash, so it passes SafeLink itself.
    /// </summary>
    public string PrivacyUrl { get; init; } = "/datenschutz";
    public string ConsentText { get; init; } = "";
    public string ConsentButton { get; init; } = "";

    /// <summary>
    /// Reads the stored settings; missing or invalid values fall back to the defaults.
    /// </summary>
    public static BotConfig From(IPluginSettings s)
    {
        // Parses with the invariant culture and no thousands separator, so "1.5" and "1e3" work
        // but "1,5" fails. Negative or unparsable input gives def, and the cast truncates: "12.9"
        // gives 12, "" gives def.
        long Num(string v, long def) => double.TryParse(v, NumberStyles.Float,
            CultureInfo.InvariantCulture, out var d) && d >= 0 ? (long)d : def;
        // An empty value means unset and gives the default. Any other value is on only for exactly
        // "true", "1" or "on", so "True" or "yes" read as off even where the default is on.
        bool On(string v, bool def) => v.Length == 0 ? def : v is "true" or "1" or "on";

        // Trimmed before the pattern check, and only a six-digit hex colour passes: "#2563EB" is
        // kept as written, while "#abc" or "blue" fall back to the default colour.
        var color = s.Get("color").Trim();

        // Text fields are trimmed, and the name is cut to 60 characters, with a blank one becoming
        // DefaultName. Numbers are bounded like the form: maxAnswer 50 becomes 200 and 20000
        // becomes 16000, and keepDays 400 becomes 365. perVisitor is capped at 10000, and the
        // token budgets have no upper bound. Zero passes through, meaning no limit. The template
        // check compares the untrimmed value case-sensitively, so "EU" becomes "thirdcountry".
        return new BotConfig
        {
            Name = (s.Get("name").Trim() is { Length: > 0 } n ? n[..Math.Min(n.Length, 60)] : DefaultName),
            Greeting = s.Get("greeting").Trim(),
            Avatar = SafeImage(s.Get("avatar")),
            UseAccent = On(s.Get("useAccent"), true),
            Color = Regex.IsMatch(color, "^#[0-9a-fA-F]{6}$") ? color : "#2563eb",
            Position = s.Get("position") == "left" ? "left" : "right",
            Bubble = On(s.Get("bubble"), true),
            Placeholder = s.Get("placeholder").Trim(),
            Instruction = s.Get("instruction").Trim(),
            Fallback = s.Get("fallback").Trim(),
            ShowSources = On(s.Get("sources"), true),
            MemberData = On(s.Get("memberData"), false),
            MaxAnswerTokens = (int)Math.Clamp(Num(s.Get("maxAnswer"), 1500), 200, 16000),
            MaxQuestionChars = (int)Math.Clamp(Num(s.Get("maxQuestion"), 1000), 50, 8000),
            PerVisitorDay = (int)Math.Min(Num(s.Get("perVisitor"), 30), 10000),
            PerVisitorTokens = Num(s.Get("perVisitorTokens"), 60000),
            PerMonthTokens = Num(s.Get("perMonth"), 2000000),
            LimitText = s.Get("limitText").Trim(),
            KeepDays = (int)Math.Clamp(Num(s.Get("keepDays"), 0), 0, 365),
            Consent = On(s.Get("consent"), false),
            ConsentTemplate = ConsentTemplates.Contains(s.Get("consentTemplate"))
                ? s.Get("consentTemplate") : "thirdcountry",
            ConsentProvider = s.Get("consentProvider").Trim(),
            ConsentCountry = s.Get("consentCountry").Trim(),
            PrivacyUrl = SafeLink(s.Get("privacyUrl")) is { Length: > 0 } p ? p : "/datenschutz",
            ConsentText = s.Get("consentText").Trim(),
            ConsentButton = s.Get("consentButton").Trim(),
        };
    }

    /// <summary>Declares the settings form — the kind decides how the host renders each field.</summary>
    public static void Declare(ISettingsBuilder s)
    {
        // Look and behaviour
        s.Add(new SettingSpec("name", "bot.set.name", SettingKind.Line)
        {
            Default = DefaultName,
            Help = "bot.set.nameHelp",
            Group = "bot.set.gLook",
            Required = true,
        });
        s.Add(new SettingSpec("greeting", "bot.set.greeting", SettingKind.Area)
        {
            Help = "bot.set.greetingHelp",
        });
        s.Add(new SettingSpec("avatar", "bot.set.avatar", SettingKind.Image)
        {
            Help = "bot.set.avatarHelp",
        });
        s.Add(new SettingSpec("useAccent", "bot.set.useAccent", SettingKind.Check)
        {
            Default = "true",
            Help = "bot.set.useAccentHelp",
        });
        s.Add(new SettingSpec("color", "bot.set.color", SettingKind.Color)
        {
            Default = "#2563eb",
        });
        s.Add(new SettingSpec("bubble", "bot.set.bubble", SettingKind.Check)
        {
            Default = "true",
            Help = "bot.set.bubbleHelp",
        });
        s.Add(new SettingSpec("position", "bot.set.position", SettingKind.Choice)
        {
            Default = "right",
            Options =
            [
                new("right", "bot.set.posRight"),
                new("left", "bot.set.posLeft"),
            ],
        });
        s.Add(new SettingSpec("placeholder", "bot.set.placeholder", SettingKind.Line));

        // How it answers
        s.Add(new SettingSpec("instruction", "bot.set.instruction", SettingKind.Area)
        {
            Help = "bot.set.instructionHelp",
            Group = "bot.set.gBehave",
        });
        s.Add(new SettingSpec("fallback", "bot.set.fallback", SettingKind.Area)
        {
            Help = "bot.set.fallbackHelp",
        });
        s.Add(new SettingSpec("sources", "bot.set.sources", SettingKind.Check)
        {
            Default = "true",
        });
        s.Add(new SettingSpec("memberData", "bot.set.memberData", SettingKind.Check)
        {
            Default = "false",
            Help = "bot.set.memberDataHelp",
            Group = "bot.set.gData",
        });

        // Limits
        s.Add(new SettingSpec("maxAnswer", "bot.set.maxAnswer", SettingKind.Number)
        {
            Default = "1500", Min = 200, Max = 16000,
            Help = "bot.set.maxAnswerHelp",
            Group = "bot.set.gLimits",
        });
        // Min and Max repeat the clamp in From, and both must change together, because From clamps
        // whatever is stored no matter what the form allowed.
        s.Add(new SettingSpec("maxQuestion", "bot.set.maxQuestion", SettingKind.Number)
        {
            Default = "1000", Min = 50, Max = 8000,
        });
        s.Add(new SettingSpec("perVisitor", "bot.set.perVisitor", SettingKind.Number)
        {
            Default = "30", Min = 0, Max = 10000, Help = "bot.set.zeroUnlimited",
        });
        // No Max here and no upper clamp in From, so any non-negative whole number is taken as the
        // daily token budget.
        s.Add(new SettingSpec("perVisitorTokens", "bot.set.perVisitorTokens", SettingKind.Number)
        {
            Default = "60000", Min = 0, Help = "bot.set.zeroUnlimited",
        });
        s.Add(new SettingSpec("perMonth", "bot.set.perMonth", SettingKind.Number)
        {
            Default = "2000000", Min = 0,
            Help = "bot.set.perMonthHelp",
        });
        s.Add(new SettingSpec("limitText", "bot.set.limitText", SettingKind.Area));

        // Data protection — the consent text is filled in for the visitor's language
        s.Add(new SettingSpec("consent", "bot.set.consent", SettingKind.Check)
        {
            Default = "false",
            Help = "bot.set.consentHelp",
            Group = "bot.set.gConsent",
        });
        s.Add(new SettingSpec("consentTemplate", "bot.set.consentTemplate", SettingKind.Choice)
        {
            // The default is not EU-stored-and-processed: for providers like
            // OpenAI or Anthropic the text is false. The EU text stays as a choice.
            Default = "thirdcountry",
            Help = "bot.set.consentTemplateHelp",
            Options = ConsentTemplates.Select(t => new FieldOption(t, "bot.set.ct." + t)).ToArray(),
        });
        s.Add(new SettingSpec("consentProvider", "bot.set.consentProvider", SettingKind.Line)
        {
            Help = "bot.set.consentProviderHelp",
        });
        s.Add(new SettingSpec("consentCountry", "bot.set.consentCountry", SettingKind.Line)
        {
            Help = "bot.set.consentCountryHelp",
        });
        s.Add(new SettingSpec("privacyUrl", "bot.set.privacyUrl", SettingKind.Line)
        {
            Default = "/datenschutz",
        });
        s.Add(new SettingSpec("consentText", "bot.set.consentText", SettingKind.Area)
        {
            Help = "bot.set.consentTextHelp",
        });
        s.Add(new SettingSpec("consentButton", "bot.set.consentButton", SettingKind.Line));
        // Declared last although From reads it before the consent settings. The range 0 to 365
        // matches From's clamp, and 0 keeps questions forever.
        s.Add(new SettingSpec("keepDays", "bot.set.keepDays", SettingKind.Number)
        {
            Default = "0",
            Min = 0,
            Max = 365,
            Help = "bot.set.keepDaysHelp",
            Group = "bot.set.gHistory",
        });
    }

    /// <summary>
    /// The consent text in the given language, with {provider}, {country} and
    /// {privacy} filled in.
    /// </summary>
    public string ConsentFor(string lang)
    {
        // A custom template with no text of its own falls back to the "thirdcountry" string. Every
        // other template is looked up by its name under "bot.consent." for the given language.
        var template = ConsentTemplate == "custom" && ConsentText.Length > 0
            ? ConsentText
            : BotStrings.For(lang, "bot.consent." + (ConsentTemplate == "custom" ? "thirdcountry" : ConsentTemplate));
        // Blank provider or country fields are replaced by the language's generic phrases, so
        // every {provider} and {country} in the template is filled even when nothing was
        // configured.
        var provider = ConsentProvider.Length > 0 ? ConsentProvider : BotStrings.For(lang, "bot.consent.someProvider");
        var country = ConsentCountry.Length > 0 ? ConsentCountry : BotStrings.For(lang, "bot.consent.someCountry");
        // Replace is ordinal and case-sensitive, so "{Provider}" would stay untouched. PrivacyUrl
        // goes in as stored, after From has passed it through SafeLink or set the default.
        return template.Replace("{provider}", provider).Replace("{country}", country)
            .Replace("{privacy}", PrivacyUrl);
    }

    /// <summary>
    /// Short version tag of the consent text: the first 12 hex digits of its SHA-256 hash.
    /// </summary>
    public string ConsentVersion(string lang)
    {
        // Hashes the finished text, so the tag changes whenever template, provider, country,
        // privacy link or language change the wording, and stays the same otherwise.
        var hash = System.Security.Cryptography.SHA256.HashData(
            System.Text.Encoding.UTF8.GetBytes(ConsentFor(lang)));
        // SHA-256 yields 32 bytes, which are 64 uppercase hex digits; the first 12 cover six bytes
        // and are lowered.
        return Convert.ToHexString(hash)[..12].ToLowerInvariant();
    }

    /// <summary>Empty or unsafe: no link.</summary>
    public static string SafeLink(string url)
    {
        var u = (url ?? "").Trim();
        return u.Length == 0 || u.IndexOfAny(['"', '\'', '<', '>', '(', ')', '\\', ' ']) >= 0
               || (!u.StartsWith('/') || u.StartsWith("//"))
               && !u.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
            ? "" : u;
    }

    /// <summary>
    /// Accepts exactly the same URLs as SafeLink, written as an early return plus one condition.
    /// From runs the avatar through it, so a rejected image becomes empty.
    /// </summary>
    public static string SafeImage(string url)
    {
        var u = (url ?? "").Trim();
        if (u.Length == 0 || u.IndexOfAny(['"', '\'', '<', '>', '(', ')', '\\', ' ']) >= 0) return "";
        return u.StartsWith('/') && !u.StartsWith("//")
               || u.StartsWith("https://", StringComparison.OrdinalIgnoreCase) ? u : "";
    }
}
