/*
 * Sends item create and update calls to the Shopee partner API. Each public method serializes its
 * request model with Newtonsoft.Json and computes a signature from a fixed sandbox path plus that
 * JSON. It then POSTs the JSON to a URI from ICallbackSettings, with sign, partner_id, shopid and
 * accesstoken from IConfigSettings appended as query parameters. The raw response body is written
 * to the console and returned as a string, leaving parsing to the caller. The class keeps no
 * fields, so the settings passed in on each call are its only inputs besides the body.
 */
using Newtonsoft.Json;
using ShopeeProject.Models;
using System;
using System.Net;
using System.Text;

namespace ShopeeProject.Services
{
    public class ShoppeeService
    {
        /// <summary>
        /// Posts a new item; unlike the three update methods, it sets no Authorization header.
        /// </summary>
        public string createProduct(CreateProductRequest body, ICallbackSettings _callbackurl, IConfigSettings _config)
        {
            string Body = JsonConvert.SerializeObject(body);
            // sign is computed from this exact Body text and a fixed sandbox path, so the model
            // must not be reserialized or changed between here and the write below.
            String sign = new SignatureHelper("http://open.sandbox.test-stable.shopee.sg/api/v1/item/add", Body)._calculateSignature(_config.Shoppee_access_token, _config.Shoppee_partner_id);

            // The configured URI must carry no query string of its own, because ?sign= is appended
            // directly to it.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_callbackurl.Shoppee_Add_Item_URI + "?sign=" + sign + "&partner_id=" + _config.Shoppee_partner_id + "&shopid=" + _config.Shoppee_shop_id + "&accesstoken=" + _config.Shoppee_access_token);
            request.Method = "POST";
            request.ContentType = "application/json;charset=utf-8";

            // A null model still reaches this point as the JSON text null, because SerializeObject
            // does not return an empty string for it.
            if (!string.IsNullOrEmpty(Body))
            {
                byte[] data = UTF8Encoding.UTF8.GetBytes(Body);
                // ContentLength counts UTF-8 bytes, not characters: an é in item_name adds 1
                // character but 2 bytes. HttpWebRequest also requires this value to be set before
                // GetRequestStream is called.
                request.ContentLength = data.Length;

                using (var stream = request.GetRequestStream())
                    stream.Write(data, 0, data.Length);
            }


            // Sends the request and blocks; an HTTP error status makes GetResponse throw a
            // WebException, so error bodies reach the caller only through that exception.
            WebResponse response = request.GetResponse();

            System.IO.Stream stream1 = response.GetResponseStream();
            System.IO.StreamReader sr = new System.IO.StreamReader(stream1);
            String responseText = sr.ReadToEnd();
            // The raw body is echoed to the console and returned unparsed.
            Console.Write(responseText);
            return responseText;
        }

        /// <summary>
        /// Follows the same flow as createProduct, using the price URI and the update_price path
        /// for signing.
        /// </summary>
        public string updatePrice(UpdatePriceRequest body, ICallbackSettings _callbackurl, IConfigSettings _config)
        {
            string Body = JsonConvert.SerializeObject(body);
            String sign = new SignatureHelper("http://open.sandbox.test-stable.shopee.sg/api/v1/items/update_price", Body)._calculateSignature(_config.Shoppee_access_token, _config.Shoppee_partner_id);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_callbackurl.Shoppee_Update_Price_URI + "?sign=" + sign + "&partner_id=" + _config.Shoppee_partner_id + "&shopid=" + _config.Shoppee_shop_id + "&accesstoken=" + _config.Shoppee_access_token);
            request.Method = "POST";
            request.ContentType = "application/json;charset=utf-8";
            // The Authorization header is the static Shoppee_sign setting, not the sign computed
            // above.
            request.Headers["Authorization"] = _config.Shoppee_sign;

            if (!string.IsNullOrEmpty(Body))
            {
                byte[] data = UTF8Encoding.UTF8.GetBytes(Body);
                request.ContentLength = data.Length;

                using (var stream = request.GetRequestStream())
                    stream.Write(data, 0, data.Length);
            }

            WebResponse response = request.GetResponse();
            System.IO.Stream stream1 = response.GetResponseStream();
            System.IO.StreamReader sr = new System.IO.StreamReader(stream1);
            String responseText = sr.ReadToEnd();
            Console.Write(responseText);
            return responseText;
        }

        /// <summary>
        /// Follows the same flow as updatePrice, using the stock URI and the update_stock signing
        /// path.
        /// </summary>
        public string updateStock(UpdateStockRequest body, ICallbackSettings _callbackurl, IConfigSettings _config)
        {
            string Body = JsonConvert.SerializeObject(body);
            String sign = new SignatureHelper("http://open.sandbox.test-stable.shopee.sg/api/v1/items/update_stock", Body)._calculateSignature(_config.Shoppee_access_token, _config.Shoppee_partner_id);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_callbackurl.Shoppee_Update_Stock_URI + "?sign=" + sign + "&partner_id=" + _config.Shoppee_partner_id + "&shopid=" + _config.Shoppee_shop_id + "&accesstoken=" + _config.Shoppee_access_token);
            request.Method = "POST";
            request.ContentType = "application/json;charset=utf-8";
            request.Headers["Authorization"] = _config.Shoppee_sign;

            if (!string.IsNullOrEmpty(Body))
            {
                byte[] data = UTF8Encoding.UTF8.GetBytes(Body);
                request.ContentLength = data.Length;

                using (var stream = request.GetRequestStream())
                    stream.Write(data, 0, data.Length);
            }


            WebResponse response = request.GetResponse();

            System.IO.Stream stream1 = response.GetResponseStream();
            System.IO.StreamReader sr = new System.IO.StreamReader(stream1);
            String responseText = sr.ReadToEnd();
            Console.Write(responseText);
            return responseText;
        }

        /// <summary>
        /// Follows the same flow as updatePrice, using the image URI and the update_image signing
        /// path.
        /// </summary>
        public string updateImage(UpdateImageRequest body, ICallbackSettings _callbackurl, IConfigSettings _config)
        {
            string Body = JsonConvert.SerializeObject(body);
            String sign = new SignatureHelper("http://open.sandbox.test-stable.shopee.sg/api/v1/items/update_image", Body)._calculateSignature(_config.Shoppee_access_token, _config.Shoppee_partner_id);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_callbackurl.Shoppee_Update_Image_URI + "?sign=" + sign + "&partner_id=" + _config.Shoppee_partner_id + "&shopid=" + _config.Shoppee_shop_id + "&accesstoken=" + _config.Shoppee_access_token);
            request.Method = "POST";
            request.ContentType = "application/json;charset=utf-8";
            request.Headers["Authorization"] = _config.Shoppee_sign;

            if (!string.IsNullOrEmpty(Body))
            {
                byte[] data = UTF8Encoding.UTF8.GetBytes(Body);
                request.ContentLength = data.Length;

                using (var stream = request.GetRequestStream())
                    stream.Write(data, 0, data.Length);
            }

            WebResponse response = request.GetResponse();

            System.IO.Stream stream1 = response.GetResponseStream();
            System.IO.StreamReader sr = new System.IO.StreamReader(stream1);
            String responseText = sr.ReadToEnd();
            Console.Write(responseText);
            return responseText;
        }
    }
}
