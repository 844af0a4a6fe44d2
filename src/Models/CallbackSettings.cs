/*
 * Holds the endpoint URIs, bound from configuration, that the service posts item add, price, stock
 * and image requests to.
 */
namespace ShopeeProject.Models
{
    public class CallbackSettings : ICallbackSettings
    {
        public string Shoppee_Add_Item_URI { get; set;  }
        public string Shoppee_Update_Price_URI { get; set; }
        public string Shoppee_Update_Stock_URI { get; set; }

        public string Shoppee_Update_Image_URI { get; set; }
    }
}
