using System;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace BotClient {
    internal sealed class Updates {
        public static string ReadyMarker;
        public static string CurrentVersion => "1.0.0";
        private readonly Action<JObject> emit;
        public Updates(Action<JObject> emit) { this.emit = emit; }
        public static void MarkReady() { }
        public Task<JObject> Status() { throw new NotImplementedException(); }
        public Task<JObject> Prepare() { throw new NotImplementedException(); }
        public Task Start() { throw new NotImplementedException(); }
        public void Abort() { }
    }
}
