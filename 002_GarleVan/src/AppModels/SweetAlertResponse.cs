/*
 * Models an alert reply: a response string and a SweerAlertData payload. The payload holds the
 * prompt, yes and no texts, type and creation time, all as plain strings.
 */
namespace GarleVan.AppModels
{
    public class SweetAlertResponse
    {
        public string response { set; get; }
        public SweerAlertData Data { set; get; }
    }

    public class SweerAlertData
    {
        public string content { set; get; }
        public string yes_content { set; get; }
        public string no_content { set; get; }

        public string type { set; get; }

        public string created_at { set; get; }
    }
}
