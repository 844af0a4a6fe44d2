/*
 * Response shape for a stock update, laid out like the price response. It has error, message,
 * warning and request id strings, plus a payload listing failed models with reasons and successful
 * models with their resulting normal stock.
 */
using System.Collections.Generic;

namespace ShopeeProject.Models
{
    
    public class UpdateStockResponse
    {
        public string error { get; set; }
        public string message { get; set; }
        public string warning { get; set; }
        public string request_id { get; set; }
        public Update_Stock_Response response { get; set; }
    }

    public class Update_Stock_Response
    {
        public List<Stock_failure_list> failure_list { get; set; }
        public List<Stock_Success_list> success_list { get; set; }
    }

    public class Stock_failure_list
    {
        public long model_id { get; set; }
        public string failed_reason { get; set; }
    }

    public class Stock_Success_list
    {
        public long model_id { get; set; }
        public long normal_stock { get; set; }
    }
}
