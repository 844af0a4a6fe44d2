/*
 * Describes a full item record: name, description, status, condition, category, weight, price,
 * stock, images, logistics, attributes and package dimensions, with optional video, wholesale and
 * brand details. Each nested class models one group of fields. Required marks what model
 * validation demands: null objects, lists, arrays or strings fail, while value-type fields such as
 * ids, prices and flags fall back to zero or false when absent.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ShopeeProject.Models
{
    
    public class Update_Image_Response
    {
        [Required]
        public string description { get; set; }   
        [Required]
        public float weight { get; set; }    
        [Required]
        public Update_Image_Pre_order_resp pre_order { get; set; }    
        [Required]
        public string item_name { get; set; }   
        /// <summary>
        /// Two string arrays, one of image ids and one of image URLs; Required rejects a null array
        /// but not an empty one.
        /// </summary>
        [Required]
        public Update_Image_Images images { get; set; }   
        [Required]
        public string item_status { get; set; }   
        [Required]
        public Update_Image_Price_info price_info { get; set; }    
        /// <summary>
        /// Each logistics entry carries an id, a size id, a shipping fee, and enabled and free
        /// flags; an empty list still passes Required.
        /// </summary>
        [Required]
        public List<Update_Image_Logistic_info_resp> logistic_info { get; set; }    
        /// <summary>
        /// Three stock figures: normal stock, current stock and a numeric stock type.
        /// </summary>
        [Required]
        public Update_Image_Stock_info stock_info { get; set; }    
        [Required]
        public long item_id { get; set; }
        /// <summary>
        /// Every attribute needs an id, but its value list may be left out.
        /// </summary>
        [Required]
        public List<Update_Image_Attributes> attributes { get; set; }
        [Required]
        public long category_id { get; set; }
        [Required]
        public Update_Image_Dimension_resp dimension { get; set; }
        [Required]
        public string condition { get; set; }
        /// <summary>
        /// The last four members carry no Required mark, so a payload without them still validates.
        /// </summary>
        public Update_Image_Video_info video_info { get; set; }
        public Update_Image_Wholesale_resp wholesale { get; set; }
        public Update_Image_Brand_resp brand { get; set; }
        /// <summary>
        /// A plain long that is 0 when absent.
        /// </summary>
        public long item_dangerous { get; set; }
    }

    /// <summary>
    /// A pre-order flag together with the number of days to ship.
    /// </summary>
    public class Update_Image_Pre_order_resp
    {
        [Required]
        public long days_to_ship { get; set; }
        [Required]
        public bool is_pre_order { get; set; }
    }

    public class Update_Image_Images
    {
        [Required]
        public string[] image_id_list { get; set; }
        [Required]
        public string[] image_url_list { get; set; }
    }

    /// <summary>
    /// Current and original price, both single-precision floats.
    /// </summary>
    public class Update_Image_Price_info
    {
        [Required]
        public float current_price { get; set; }
        [Required]
        public float original_price { get; set; }
    }

    public class Update_Image_Logistic_info_resp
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

    public class Update_Image_Stock_info
    {
        [Required]
        public long normal_stock { get; set; }
        [Required]
        public long stock_type { get; set; }
        [Required]
        public long current_stock { get; set; }
    }

    public class Update_Image_Attributes
    {
        [Required]
        public long attribute_id { get; set; }        
        public List<Attribute_value_list> attribute_value_list { get; set; }
    }

    /// <summary>
    /// A value entry with an id, an original name and a unit, none of them required.
    /// </summary>
    public class Update_Image_Attribute_value_list
    {
        public string original_value_name { get; set; }
        public long value_id { get; set; }
        public string value_unit { get; set; }
    }

    /// <summary>
    /// Package width, length and height, held as whole numbers.
    /// </summary>
    public class Update_Image_Dimension_resp
    {
        [Required]
        public long package_width { get; set; }
        [Required]
        public long package_length { get; set; }
        [Required]
        public long package_height { get; set; }
    }

    /// <summary>
    /// A video link, a thumbnail link and a duration held as a long.
    /// </summary>
    public class Update_Image_Video_info
    {
        public string video_url { get; set; }
        public string thumbnail_url { get; set; }
        public long duration { get; set; }
    }

    /// <summary>
    /// A wholesale tier: minimum and maximum count with a unit price.
    /// </summary>
    public class Update_Image_Wholesale_resp
    {
        public long min_count { get; set; }
        public long max_count { get; set; }
        public float unit_price { get; set; }
    }

    /// <summary>
    /// A brand given by id and original name.
    /// </summary>
    public class Update_Image_Brand_resp
    {
        public long brand_id { get; set; }
        public string original_brand_name { get; set; }
    }

}
