/*
 * Request body for a stock update: an item id plus per-model normal stock entries. Unlike the
 * other fields, model_id carries no Required mark.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ShopeeProject.Models
{
    public class UpdateStockRequest
    {
        [Required]
        public long item_id { get; set; }
        [Required]
        public List<Stock_list> stock_list { get; set; }
    }

    public class Stock_list
    {
        public long model_id { get; set; }
        [Required]
        public long normal_stock { get; set; }
    }
}
