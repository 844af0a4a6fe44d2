/*
 * Describes the item-creation payload that ShoppeeService serializes with Newtonsoft.Json.
 * Property names are snake_case, so they become the JSON keys unchanged, and nested classes model
 * the dimensions, logistics, attributes, images, pre-order, wholesale and brand blocks. The
 * [Required] attributes take effect only where data-annotation validation runs on the model.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ShopeeProject.Models
{
    public class CreateProductRequest
    {

        /// <summary>
        /// A float cannot be null, so [Required] is met here even when the value is 0; the same
        /// holds for every long and bool marked required below.
        /// </summary>
        [Required]
        public float original_price { get; set; }

        /// <summary>
        /// Required strings fail validation when they are null, empty or whitespace.
        /// </summary>
        [Required]
        public string description { get; set; }
        
        public float weight { get; set; }

        [Required]
        public string item_name { get; set; }

        public string item_status { get; set; }

        /// <summary>
        /// Optional objects left unset are serialized as null, since JsonConvert includes null
        /// properties by default.
        /// </summary>
        public Dimension dimension { get; set; }

        [Required]
        public long normal_stock { get; set; }


        [Required]
        public List<Logistic_info> logistic_info { get; set; }

        public List<Attribute_list> attribute_list { get; set; }

        [Required]
        public long category_id { get; set; }

        [Required]
        public Img image { get; set; }

        public Pre_order pre_order { get; set; }

        public string item_sku { get; set; }

        public string condition { get; set; }

        public Wholesale wholesale { get; set; }

        public string[] video_upload_id { get; set; }

        public Brand brand { get; set; }

        public long item_dangerous { get; set; }

    }


    public class Dimension
    {
        [Required]
        public long package_height { get; set; }

        [Required]
        public long package_length { get; set; }

        [Required]
        public long package_width { get; set; }
    }

    public class Logistic_info
    {
        public long size_id { get; set; }

        public float shipping_fee { get; set; }

        [Required]
        public bool enabled { get; set; }

        [Required]
        public long logistic_id { get; set; }

        public bool is_free { get; set; }
    }

    public class Attribute_list
    {
        [Required]
        public long attribute_id { get; set; }

        /// <summary>
        /// Optional list of values for this attribute; each entry must carry a value_id.
        /// </summary>
        public List<Value> attribute_value_list { get; set; }
    }

    public class Value
    {
        [Required]
        public long value_id { get; set; }

        public string original_value_name { get; set; }

        public string value_unit { get; set; }
    }

    public class Img
    {
        /// <summary>
        /// An empty array passes [Required], which rejects an array only when it is a null
        /// reference.
        /// </summary>
        [Required]
        public string[] image_id_list { get; set; }
    }

    public class Pre_order
    {
        [Required]
        public bool is_pre_order { get; set; }

        public long days_to_ship { get; set; }
    }

    public class Wholesale
    {
        [Required]
        public long min_count { get; set; }

        [Required]
        public long max_count { get; set; }

        [Required]
        public float unit_price { get; set; }
    }

    public class Brand
    {
        [Required]
        public long brand_id { get; set; }

        [Required]
        public string original_brand_name { get; set; }
    }

}
