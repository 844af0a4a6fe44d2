/*
 * A settings contract of four read-write strings: partner id, access token, shop id and sign.
 */
namespace ShopeeProject.Models
{
    public interface IConfigSettings
    {
        string Shoppee_partner_id { get; set; }
        string Shoppee_access_token { get; set; }
        string Shoppee_shop_id { get; set; }
        string Shoppee_sign { get; set; }
    }
}
