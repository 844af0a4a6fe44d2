/*
 * Models the JSON the item-creation endpoint returns: a top-level envelope with message, warning,
 * request_id and error, plus a Response object that echoes the created item with its id, price,
 * stock, logistics, attributes and media. The *_resp classes mirror the request classes but are
 * separate types, so changing one side does not change the other. ErrorResponse holds just the
 * envelope fields, which is enough for a body that carries no item data.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ShopeeProject.Models
{
    public class CreateProductResponse
    {
       [Required]
        public string message { get; set; }

        [Required]
        public string warning { get; set; }

        [Required]
        public string request_id { get; set; }

        /// <summary>
        /// Newtonsoft.Json does not act on these data-annotation attributes, so if the body has no
        /// response key, this stays null after deserialization.
        /// </summary>
        [Required]
        public Response response { get; set; }

        [Required]
        public string error { get; set; }

        public long item_dangerous { get; set; }

    }

    public class Response
    {

        [Required]
        public string description { get; set; }

        /// <summary>
        /// Weight comes back as a long, while the request sends it as a float.
        /// </summary>
        [Required]
        public long weight { get; set; }

        [Required]
        public Pre_order_resp pre_order { get; set; }

        [Required]
        public string item_name { get; set; }

        [Required]
        public Images images { get; set; }

        [Required]
        public string item_status { get; set; }

        [Required]
        public Price_info price_info { get; set; }

        [Required]
        public List<Logistic_info_resp> logistic_info { get; set; }

        [Required]
        public Stock_info stock_info { get; set; }

        [Required]
        public long item_id { get; set; }

        [Required]
        public List<Attributes> attributes { get; set; }

        [Required]
        public long category_id { get; set; }

        [Required]
        public Dimension_resp dimension { get; set; }

        [Required]
        public string condition { get; set; }

        public Video_info video_info { get; set; }

        public Wholesale_resp wholesale { get; set; }

        public Brand_resp brand { get; set; }
    }

    public class Pre_order_resp
    {
        [Required]
        public long days_to_ship { get; set; }

        [Required]
        public bool is_pre_order { get; set; }
    }

    public class Images
    {
        [Required]
        public string[] image_id_list { get; set; }

        [Required]
        public string[] image_url_list { get; set; }
    }

    public class Price_info
    {
        [Required]
        public float current_price { get; set; }

        [Required]
        public float original_price { get; set; }
    }

    /// <summary>
    /// Unlike Logistic_info in the request, every field here is marked required, including size_id,
    /// shipping_fee and is_free.
    /// </summary>
    public class Logistic_info_resp
    {
        [Required]
        public long size_id { get; set; }

        [Required]
        public float shipping_fee { get; set; }

        [Required]
        public bool enabled { get; set; }

        [Required]
        public long logistic_id { get; set; }

        [Required]
        public bool is_free { get; set; }
    }

    public class Stock_info
    {
        [Required]
        public long normal_stock { get; set; }

        [Required]
        public long stock_type { get; set; }

        [Required]
        public long current_stock { get; set; }
    }

    /// <summary>
    /// Attributes and Attribute_value_list parallel Attribute_list and Value from the request,
    /// except that value_id is not marked required here.
    /// </summary>
    public class Attributes
    {
        [Required]
        public long attribute_id { get; set; }

        public List<Attribute_value_list> attribute_value_list { get; set; }
    }

    public class Attribute_value_list
    {
        public string original_value_name { get; set; }

        public long value_id { get; set; }

        public string value_unit { get; set; }
    }

    /// <summary>
    /// Holds the same three package sizes as Dimension in a different declaration order, which does
    /// not affect JSON key matching.
    /// </summary>
    public class Dimension_resp
    {
        [Required]
        public long package_width { get; set; }

        [Required]
        public long package_length { get; set; }

        [Required]
        public long package_height { get; set; }
    }

    /// <summary>
    /// Video details are optional and hold only two URLs and a duration.
    /// </summary>
    public class Video_info
    {
        public string video_url { get; set; }

        public string thumbnail_url { get; set; }

        public long duration { get; set; }
    }

    public class Wholesale_resp
    {
        public long min_count { get; set; }

        public long max_count { get; set; }

        public float unit_price { get; set; }
    }

    public class Brand_resp
    {
        public long brand_id { get; set; }

        public string original_brand_name { get; set; }
    }

    /// <summary>
    /// Its three fields share names with fields of CreateProductResponse, so the same body text
    /// fits either type.
    /// </summary>
    public class ErrorResponse
    {
        public string request_id { get; set; }

        public string error { get; set; }

        public string message { get; set; }
    }

}
