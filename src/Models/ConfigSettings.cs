/*
 * Holds the partner, shop and token values, bound from configuration, that the service appends to
 * request query strings, plus the fixed Authorization header value.
 */
namespace ShopeeProject.Models
{

    public class ConfigSettings : IConfigSettings
    {
        public string Shoppee_partner_id { get; set; }

        public string Shoppee_access_token { get; set; }

        public string Shoppee_shop_id { get; set; }

        public string Shoppee_sign { get; set; }
    }

}
