// Stands in for the workflows compiled from designer files that are not in the repo: blank activities,
// one a build, named by the Workflow property (see Workflow.csproj).
using System.Activities;

namespace Bot
{
#if Main
    public class Main : Activity { }
#elif Email
    public class Email : Activity { }
#elif PDF_Reading
    public class PDF_Reading : Activity { }
#elif PDF_Validation
    public class PDF_Validation : Activity { }
#elif PDF
    public class PDF : Activity { }
#elif SentEmail
    public class SentEmail : Activity { }
#elif Website1
    public class Website1 : Activity { }
#elif WebsiteImobiliare
    public class WebsiteImobiliare : Activity { }
#elif WebsiteImobiliareStartTemporar
    public class WebsiteImobiliareStartTemporar : Activity { }
#elif WebsiteSearch
    public class WebsiteSearch : Activity { }
#endif
}
