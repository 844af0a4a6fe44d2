/*
 * Holds what the image update endpoint returns: message, warning, request_id and error strings
 * around a nested response object of type Update_Image_Response.
 */
using System.ComponentModel.DataAnnotations;

namespace ShopeeProject.Models
{
    public class UpdateImageResponse
    {

        [Required]
        public string message { get; set; }

        [Required]
        public string warning { get; set; }

        [Required]
        public string request_id { get; set; }

        [Required]
        public Update_Image_Response response { get; set; }

        [Required]
        public string error { get; set; }
    }
}
