/*
 * Supplies the plugin's interface texts in German and English from a single table of key, German
 * and English triples. Register hands the host two dictionaries built from that table, one per
 * language. For reads the same table directly through a lazily built lookup. Keys are grouped by
 * prefix per screen: bot.ov for the overview, bot.chats for stored conversations, bot.block for
 * the content block, bot.set for settings, bot.w for the chat widget and bot.consent for the
 * consent templates.
 */
namespace NorreRo.Plugin.Bot;

/// <summary>
/// The plugin's own strings in German and English.
/// </summary>
internal static class BotStrings
{
    /// <summary>
    /// Both dictionaries come from the same All array, so adding a text means adding one triple,
    /// and both languages pick it up. Each key must appear only once in All. ToDictionary throws
    /// ArgumentException on a duplicate key, so a repeated key makes registration fail instead of
    /// quietly keeping one of the two texts.
    /// </summary>
    public static void Register(IPluginBuilder b)
    {
        // The German column. String keys compare ordinally by default, so "bot.nav" and "Bot.nav"
        // are different keys.
        b.Strings("de", All.ToDictionary(r => r.Key, r => r.De));
        // The English column of the same rows, so both languages always carry exactly the same key
        // set.
        b.Strings("en", All.ToDictionary(r => r.Key, r => r.En));
    }

    /// <summary>The string for a language straight from the list – falls back to the key itself.</summary>
    public static string For(string lang, string key) => ByKey.Value.TryGetValue(key, out var v) ? (lang == "de" ? v.De : v.En) : key;

    /// <summary>
    /// Must stay lazy. Static field initializers run in textual order and ByKey is declared above
    /// All, so an eager initializer here would read All while it is still null. The Lazy only reads
    /// All on the first call to For, after the class is fully initialized; Lazy's default mode
    /// builds it once even under concurrent first calls. For returns German only for exactly "de";
    /// every other value, "DE" or "fr" included, gets English. An unknown key comes back unchanged:
    /// For("de", "bot.missing") returns "bot.missing". A duplicate key would throw here on that
    /// first call.
    /// </summary>
    private static readonly Lazy<Dictionary<string, (string De, string En)>> ByKey = new(() => All.ToDictionary(r => r.Key, r => (r.De, r.En), StringComparer.Ordinal));

    /// <summary>
    /// Each entry is (Key, De, En) in that order, and both texts must be present. A {0} marks the
    /// single slot some texts carry, as in bot.chats.kept or bot.w.tooLong. The bot.consent
    /// templates instead use the named slots {provider}, {country} and {privacy}, along with
    /// **bold** and [text](link) markup, as bot.set.consentTextHelp describes to the admin. German
    /// entries use „…“ quotes and English ones “…”, and the ellipsis is a single character; edits
    /// should keep these characters so that both languages read alike.
    /// </summary>
    internal static readonly (string Key, string De, string En)[] All =
    [
        ("bot.nav", "KI-Bot", "AI bot"),

        ("action.search", "Suchen…", "Search…"),
        ("bot.tab.overview", "Übersicht", "Overview"),
        ("bot.tab.chats", "Verläufe", "Conversations"),

        // ------------------ overview ------------------
        ("bot.ov.title", "KI-Bot", "AI bot"),
        ("bot.ov.aiOff", "Für diese Website ist keine KI eingerichtet. Der Bot antwortet erst, wenn unter Einstellungen → KI eine Verbindung aktiv ist (eigenes Profil oder die Cloud).", "This site has no AI set up. The bot answers once a connection is active under Settings → AI (your own AI profile or the cloud)."),
        ("bot.ov.status", "Status", "Status"),
        ("bot.ov.kAi", "KI-Verbindung", "AI connection"),
        ("bot.ov.aiOn", "aktiv", "active"),
        ("bot.ov.aiNone", "nicht eingerichtet", "not set up"),
        ("bot.ov.kMember", "Daten angemeldeter Mitglieder", "Data of signed-in members"),
        ("bot.ov.memberOn", "an – angemeldete Mitglieder bekommen Antworten zu ihrem eigenen Konto (z. B. ihren Bestellungen); diese Daten gehen an den KI-Anbieter (in der Datenschutzerklärung nennen)", "on – signed-in members get answers about their own account (their orders, for instance); that data goes to the AI provider (name it in the privacy statement)"),
        ("bot.ov.memberOff", "aus – der Bot sieht nur öffentliche Inhalte", "off – the bot sees public content only"),
        ("bot.ov.kConsent", "Einwilligung", "Consent"),
        ("bot.ov.consentOn", "an – Besucher stimmen vor der ersten Frage zu", "on – visitors agree before their first question"),
        ("bot.ov.consentOff", "aus – der Chat startet ohne Zustimmung", "off – the chat starts without consent"),
        ("bot.ov.kBubble", "Chat-Blase", "Chat bubble"),
        ("bot.ov.bubbleOn", "auf allen Seiten", "on every page"),
        ("bot.ov.bubbleOff", "aus – der Bot erscheint nur, wo der Block „KI-Bot“ steht", "off – the bot only appears wherever the “AI bot” block is placed"),
        ("bot.ov.today", "Fragen heute", "Questions today"),
        ("bot.ov.tokensToday", "Tokens heute", "Tokens today"),
        ("bot.ov.month", "Tokens diesen Monat", "Tokens this month"),
        ("bot.ov.ofLimit", "von {0}", "of {0}"),
        ("bot.ov.noLimit", "ohne Grenze", "no limit"),
        ("bot.ov.try", "Auf der Website ansehen", "View on the site"),

        // ------------------ conversations ------------------
        ("bot.chats.off", "Verläufe werden nicht gespeichert.", "Conversations are not stored."),
        ("bot.chats.retention", "Aufbewahrung einstellen", "Set retention"),
        ("bot.chats.kept", "Verläufe werden {0} Tage aufbewahrt und danach automatisch gelöscht.", "Conversations are kept for {0} days and then deleted automatically."),
        ("bot.chats.none", "Noch keine Verläufe.", "No conversations yet."),
        ("bot.chats.when", "Zeit", "Time"),
        ("bot.chats.who", "Besucher", "Visitor"),
        ("bot.chats.question", "Erste Frage", "First question"),
        ("bot.chats.turns", "Fragen", "Questions"),
        ("bot.chats.guest", "Gast", "Guest"),
        ("bot.chats.member", "Mitglied #{0}", "Member #{0}"),
        ("bot.chats.open", "Ansehen", "View"),
        ("bot.chats.deleteAll", "Alle Verläufe löschen", "Delete all conversations"),
        ("bot.chats.confirmDeleteAll", "Alle gespeicherten Verläufe endgültig löschen?", "Delete every stored conversation for good?"),
        ("bot.chats.deleted", "Verläufe gelöscht.", "Conversations deleted."),
        ("bot.chats.back", "Zurück zu den Verläufen", "Back to the conversations"),
        ("bot.chats.q", "Frage", "Question"),
        ("bot.chats.a", "Antwort", "Answer"),
        ("bot.chats.sources", "Quellen", "Sources"),
        ("bot.chats.tokens", "{0} Tokens", "{0} tokens"),
        ("bot.chats.delete", "Diesen Verlauf löschen", "Delete this conversation"),
        ("bot.chats.confirmDelete", "Diesen Verlauf löschen?", "Delete this conversation?"),

        // ------------------ content block ------------------
        ("bot.block.name", "KI-Bot", "AI bot"),
        ("bot.block.desc", "Der Chat-Assistent als Feld auf der Seite (statt oder zusätzlich zur Chat-Blase).", "The chat assistant as a panel on the page (instead of or besides the chat bubble)."),
        ("bot.block.heading", "Überschrift", "Heading"),
        ("bot.block.intro", "Einleitung", "Introduction"),

        // ------------------ settings ------------------
        ("bot.set.gLook", "Auftritt", "Appearance"),
        ("bot.set.name", "Name des Bots", "Bot's name"),
        ("bot.set.nameHelp", "So stellt er sich vor und so steht er im Chatfenster.", "How it introduces itself and what the chat window shows."),
        ("bot.set.greeting", "Begrüßung", "Greeting"),
        ("bot.set.greetingHelp", "Die erste Nachricht im Chatfenster. Leer = eine kurze Standardbegrüßung.", "The first message in the chat window. Empty = a short default greeting."),
        ("bot.set.avatar", "Bild (Avatar)", "Picture (avatar)"),
        ("bot.set.avatarHelp", "Rund dargestellt. Leer = die Anfangsbuchstaben des Namens.", "Shown round. Empty = the name's initials."),
        ("bot.set.useAccent", "Farbe des Templates verwenden", "Use the template's colour"),
        ("bot.set.useAccentHelp", "An: Der Bot nimmt die Akzentfarbe der Website. Aus: die eigene Farbe darunter.", "On: the bot takes the site's accent colour. Off: the custom colour below."),
        ("bot.set.color", "Eigene Farbe", "Custom colour"),
        ("bot.set.position", "Position der Chat-Blase", "Position of the chat bubble"),
        ("bot.set.posRight", "Unten rechts", "Bottom right"),
        ("bot.set.posLeft", "Unten links", "Bottom left"),
        ("bot.set.bubble", "Chat-Blase auf allen Seiten", "Chat bubble on every page"),
        ("bot.set.bubbleHelp", "Aus: Der Bot erscheint nur, wo der Block „KI-Bot“ steht.", "Off: the bot only appears wherever the “AI bot” block is placed."),
        ("bot.set.placeholder", "Text im Eingabefeld", "Text in the input field"),

        ("bot.set.gBehave", "Verhalten", "Behaviour"),
        ("bot.set.instruction", "Grundanweisung", "Basic instruction"),
        ("bot.set.instructionHelp", "Ton, Schwerpunkte, was er empfehlen soll, was nicht. Beispiel: „Antworte freundlich und kurz, verweise bei Terminwünschen auf /kontakt.“ Die Regeln, dass er nur aus den Website-Inhalten antwortet und nichts erfindet, gelten immer. Wer die Website ist (Marke, Ton, Anrede), steht für jede KI unter Einstellungen → KI → „Über diese Website“ und muss hier nicht wiederholt werden.", "Tone, focus, what to recommend and what not. Example: “Answer kindly and briefly, point people who want an appointment to /contact.” The rules that it answers only from the site's content and invents nothing always apply. Who the website is (brand, tone, form of address) is set for every AI under Settings → AI → “About this website” and need not be repeated here."),
        ("bot.set.fallback", "Wenn er nicht weiterweiß", "When it does not know"),
        ("bot.set.fallbackHelp", "Was er dann vorschlägt, z. B. „Schreiben Sie uns über /kontakt oder rufen Sie an: 0711 123456.“", "What it suggests then, e.g. “Write to us via /contact or call 0711 123456.”"),
        ("bot.set.sources", "Quellen unter der Antwort zeigen", "Show sources under the answer"),

        ("bot.set.gData", "Kontodaten", "Account data"),
        ("bot.set.memberData", "Angemeldeten Mitgliedern Auskunft über ihr eigenes Konto geben", "Let signed-in members ask about their own account"),
        ("bot.set.memberDataHelp", "Zum Beispiel ihre Bestellungen im Shop. Der Bot sieht dabei immer nur das Konto, mit dem der Besucher angemeldet ist – nie das eines anderen. Diese Daten werden an den KI-Anbieter übermittelt: in der Datenschutzerklärung nennen.", "For instance their orders in the shop. The bot only ever sees the account the visitor is signed in with – never another one. That data is sent to the AI provider: name it in the privacy statement."),

        ("bot.set.gLimits", "Grenzen", "Limits"),
        ("bot.set.maxAnswer", "Länge einer Antwort (Tokens)", "Length of an answer (tokens)"),
        ("bot.set.maxAnswerHelp", "Obergrenze pro Antwort. Denkende Modelle brauchen einen Teil davon zum Nachdenken – unter 800 kommen bei ihnen oft leere Antworten.", "Cap per answer. Reasoning models spend part of it thinking – below 800 they often answer empty."),
        ("bot.set.maxQuestion", "Länge einer Frage (Zeichen)", "Length of a question (characters)"),
        ("bot.set.perVisitor", "Fragen pro Besucher und Tag", "Questions per visitor and day"),
        ("bot.set.perVisitorTokens", "Tokens pro Besucher und Tag", "Tokens per visitor and day"),
        ("bot.set.zeroUnlimited", "0 = ohne Grenze.", "0 = no limit."),
        ("bot.set.perMonth", "Tokens pro Monat für die ganze Website", "Tokens per month for the whole site"),
        ("bot.set.perMonthHelp", "Ist die Grenze erreicht, antwortet der Bot bis zum Monatsende nicht mehr. 0 = ohne Grenze.", "Once reached, the bot stops answering until the month is over. 0 = no limit."),
        ("bot.set.limitText", "Text, wenn eine Grenze erreicht ist", "Text when a limit is reached"),

        ("bot.set.gConsent", "Einwilligung", "Consent"),
        ("bot.set.consent", "Zustimmung vor der ersten Frage verlangen", "Ask for consent before the first question"),
        ("bot.set.consentHelp", "An: Das Chatfenster zeigt zuerst den Einwilligungstext und einen Knopf „Zustimmen“; erst danach lässt sich eine Frage stellen. Der Server prüft die Zustimmung mit, und ändert sich der Text, wird erneut gefragt. Nötig vor allem, wenn der KI-Anbieter außerhalb der EU sitzt. Aus: Der Chat startet sofort – dann muss die Datenschutzerklärung die Verarbeitung anders begründen.", "On: the chat window first shows the consent text and an “Agree” button; only then can a question be asked. The server checks the consent too, and when the text changes visitors are asked again. Needed above all when the AI provider is outside the EU. Off: the chat starts at once – the privacy statement then has to justify the processing otherwise."),
        ("bot.set.consentTemplate", "Textvorlage", "Text template"),
        ("bot.set.consentTemplateHelp", "Nach dem Sitz des KI-Anbieters wählen. Die Vorlagen setzen Anbieter, Land und den Link zur Datenschutzerklärung ein. Kein Ersatz für eine Rechtsberatung.", "Choose by where the AI provider is based. The templates fill in provider, country and the link to the privacy statement. Not a substitute for legal advice."),
        ("bot.set.ct.eu", "KI-Anbieter in der EU (z. B. Mistral)", "AI provider in the EU (e.g. Mistral)"),
        ("bot.set.ct.dpf", "USA, zertifiziert nach dem Data Privacy Framework (z. B. OpenAI)", "USA, certified under the Data Privacy Framework (e.g. OpenAI)"),
        ("bot.set.ct.thirdcountry", "Drittland ohne Angemessenheitsbeschluss (z. B. China, DeepSeek)", "Third country without an adequacy decision (e.g. China, DeepSeek)"),
        ("bot.set.ct.custom", "Eigener Text", "Custom text"),
        ("bot.set.consentProvider", "KI-Anbieter", "AI provider"),
        ("bot.set.consentProviderHelp", "Wie er im Text heißt, z. B. „DeepSeek“ oder „Mistral AI (Paris)“.", "How it is named in the text, e.g. “DeepSeek” or “Mistral AI (Paris)”."),
        ("bot.set.consentCountry", "Land des Anbieters", "Provider's country"),
        ("bot.set.consentCountryHelp", "Z. B. „China“, „den USA“, „Frankreich“.", "E.g. “China”, “the USA”, “France”."),
        ("bot.set.privacyUrl", "Link zur Datenschutzerklärung", "Link to the privacy statement"),
        ("bot.set.consentText", "Eigener Einwilligungstext", "Custom consent text"),
        ("bot.set.consentTextHelp", "Nur bei der Vorlage „Eigener Text“. Platzhalter: {provider}, {country}, {privacy}. **fett** und [Link](/adresse) gehen.", "Only with the template “Custom text”. Placeholders: {provider}, {country}, {privacy}. **bold** and [link](/address) work."),
        ("bot.set.consentButton", "Text des Knopfs", "Button text"),

        ("bot.set.gHistory", "Verlauf", "History"),
        ("bot.set.keepDays", "Verläufe speichern (Tage)", "Keep conversations (days)"),
        ("bot.set.keepDaysHelp", "0 = nichts wird gespeichert. Sonst sind die Gespräche unter KI-Bot → Verläufe lesbar und werden nach so vielen Tagen gelöscht. Gespeichert werden Fragen und Antworten, bei angemeldeten Mitgliedern ihre Nummer – keine IP-Adresse.", "0 = nothing is stored. Otherwise the conversations can be read under AI bot → Conversations and are deleted after this many days. Questions and answers are stored, for signed-in members their member number – no IP address."),

        // ------------------ the widget ------------------
        ("bot.w.open", "Chat öffnen", "Open chat"),
        ("bot.w.close", "Schließen", "Close"),
        ("bot.w.send", "Senden", "Send"),
        ("bot.w.placeholder", "Ihre Frage …", "Your question …"),
        ("bot.w.thinking", "schreibt …", "is typing …"),
        ("bot.w.greeting", "Hallo, ich bin {0}! Wie kann ich Ihnen helfen?", "Hello, I am {0}! How can I help you?"),
        ("bot.w.greetingPlain", "Hallo! Wie kann ich Ihnen helfen?", "Hello! How can I help you?"),
        ("bot.w.error", "Das hat gerade nicht geklappt. Bitte versuchen Sie es gleich noch einmal.", "That did not work just now. Please try again in a moment."),
        ("bot.w.note", "Antworten erzeugt eine KI und können Fehler enthalten.", "Answers are written by an AI and may contain mistakes."),
        ("bot.w.noteMember", "Sie sind angemeldet: Der Assistent kann Daten Ihres eigenen Kontos einsehen (z. B. Ihre Bestellungen).", "You are signed in: the assistant can see data of your own account (your orders, for instance)."),
        ("bot.w.sources", "Quellen", "Sources"),
        ("bot.w.reset", "Neues Gespräch", "New conversation"),
        ("bot.w.limit", "Im Moment sind keine weiteren Fragen möglich. Bitte nutzen Sie unser Kontaktformular.", "No more questions are possible right now. Please use our contact form."),
        ("bot.w.unavailable", "Der Assistent ist gerade nicht verfügbar.", "The assistant is not available at the moment."),
        ("bot.w.agree", "Zustimmen und Chat starten", "Agree and start the chat"),
        ("bot.w.consentNeeded", "Bitte stimmen Sie zuerst der Übermittlung zu.", "Please agree to the transfer first."),

        // the consent text templates – {provider}, {country}, {privacy} are filled in
        ("bot.consent.someProvider", "einen KI-Anbieter", "an AI provider"),
        ("bot.consent.someCountry", "einem Land außerhalb der EU", "a country outside the EU"),
        ("bot.consent.eu", "Damit eine KI Ihre Frage beantworten kann, werden die Frage und der bisherige Gesprächsverlauf an {provider} übermittelt. Die Verarbeitung findet in der EU statt. Bitte geben Sie keine persönlichen Daten wie Namen, Adressen oder Telefonnummern ein. Mehr dazu in der [Datenschutzerklärung]({privacy}).", "So that an AI can answer your question, the question and the conversation so far are sent to {provider}. Processing takes place in the EU. Please do not enter personal data such as names, addresses or phone numbers. More in the [privacy statement]({privacy})."),
        ("bot.consent.dpf", "Damit eine KI Ihre Frage beantworten kann, werden die Frage und der bisherige Gesprächsverlauf an {provider} in {country} übermittelt. Der Anbieter ist nach dem EU-US Data Privacy Framework zertifiziert. Bitte geben Sie keine persönlichen Daten wie Namen, Adressen oder Telefonnummern ein. Mit „Zustimmen“ willigen Sie in diese Übermittlung ein; Sie können den Chat jederzeit wieder schließen. Mehr dazu in der [Datenschutzerklärung]({privacy}).", "So that an AI can answer your question, the question and the conversation so far are sent to {provider} in {country}. The provider is certified under the EU-US Data Privacy Framework. Please do not enter personal data such as names, addresses or phone numbers. By choosing “Agree” you consent to this transfer; you can close the chat at any time. More in the [privacy statement]({privacy})."),
        ("bot.consent.thirdcountry", "Damit eine KI Ihre Frage beantworten kann, werden die Frage und der bisherige Gesprächsverlauf an **{provider} in {country}** übermittelt. Für dieses Land gibt es keinen Angemessenheitsbeschluss der EU: Ein mit der EU vergleichbarer Datenschutz ist dort nicht gewährleistet, Behörden können auf die Daten zugreifen, ohne dass Ihnen wirksame Rechtsbehelfe zur Verfügung stehen. Bitte geben Sie deshalb keine persönlichen Daten wie Namen, Adressen oder Telefonnummern ein. Mit „Zustimmen“ willigen Sie ausdrücklich in diese Übermittlung ein (Art. 49 Abs. 1 lit. a DSGVO). Sie können den Chat jederzeit wieder schließen; für Anfragen steht auch das Kontaktformular bereit. Mehr dazu in der [Datenschutzerklärung]({privacy}).", "So that an AI can answer your question, the question and the conversation so far are sent to **{provider} in {country}**. There is no EU adequacy decision for this country: data protection comparable to the EU is not guaranteed there, and authorities may access the data without effective legal remedies for you. Please therefore do not enter personal data such as names, addresses or phone numbers. By choosing “Agree” you expressly consent to this transfer (Art. 49(1)(a) GDPR). You can close the chat at any time; the contact form is there for enquiries too. More in the [privacy statement]({privacy})."),

        ("bot.w.defaultName", "Assistent", "Assistant"),
        ("bot.w.tooLong", "Die Frage ist zu lang (höchstens {0} Zeichen).", "The question is too long (at most {0} characters)."),
    ];
}
