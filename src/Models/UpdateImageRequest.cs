/*
 * Carries the item id and the new image id list sent to the image update endpoint; Image has the
 * same shape as Img.
 */
using System.ComponentModel.DataAnnotations;

namespace ShopeeProject.Models
{
    public class UpdateImageRequest
    {
        [Required]
        public long item_id { get; set; }

        [Required]
        public Image image { get; set; }
    }

    public class Image
    {
        [Required]
        public string[] image_id_list { get; set; }
    }
}
