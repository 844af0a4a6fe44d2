/*
 * Response shape for a price update. It has error, message, warning and request id strings around
 * a payload. The payload splits models into a failure list with reasons and a success list that
 * echoes each applied original price.
 */
using System.Collections.Generic;

namespace ShopeeProject.Models
{
    
    public class UpdatePriceResponse
    {
        public string error { get; set; }
        public string message { get; set; }
        public string warning { get; set; }
        public string request_id { get; set; }
        public Update_Price_Response response { get; set; }
    }

    public class Update_Price_Response
    {
        public List<Failure_list> failure_list { get; set; }
        public List<Success_list> success_list { get; set; }
    }

    public class Failure_list
    {
        public long model_id { get; set; }
        public string failed_reason { get; set; }
    }

    public class Success_list
    {
        public long model_id { get; set; }
        public float original_price { get; set; }
    }
}
