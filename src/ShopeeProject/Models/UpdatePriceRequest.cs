/*
 * Request body for a price update: one item id plus a list of model id and original price pairs.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ShopeeProject.Models
{
    public class UpdatePriceRequest
    {
        [Required]
        public long item_id { get; set; }
        /// <summary>
        /// Required rejects a null price_list but accepts an empty one.
        /// </summary>
        [Required]
        public List<Price_list> price_list { get; set; }
    }

    public class Price_list
    {
        [Required]
        public long model_id { get; set; }
        [Required]
        public float original_price { get; set; }
    }
}
