/*
 * A settings contract of four read-write string URIs: add item, update price, update stock and
 * update image.
 */
namespace ShopeeProject.Models
{
    public interface ICallbackSettings
    {
        string Shoppee_Add_Item_URI { get; set;}
		string Shoppee_Update_Price_URI { get; set; }
		string Shoppee_Update_Stock_URI { get; set; }
		string Shoppee_Update_Image_URI { get; set; }
    }
}
