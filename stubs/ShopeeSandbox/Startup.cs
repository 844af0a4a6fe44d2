// The stand-in's endpoints: each checks the request's sign as Shopee does, then does its work on the items it holds.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace ShopeeSandbox
{
    public class Startup
    {
        private const string SandboxUrl = "http://open.sandbox.test-stable.shopee.sg";

        private readonly Dictionary<long, JObject> _items = new Dictionary<long, JObject>();

        private long _lastItemId = 100000;

        public void Configure(IApplicationBuilder app)
        {
            app.UseRouting();
            app.UseEndpoints(endpoints =>
            {
                endpoints.MapPost("/api/v1/item/add", context => Answer(context, (request, item, fileUrl) => AddItem(request, fileUrl)));
                endpoints.MapPost("/api/v1/items/update_price", context => Answer(context, (request, item, fileUrl) => UpdateList(request, item, "price_list", "price_info", "original_price", "current_price")));
                endpoints.MapPost("/api/v1/items/update_stock", context => Answer(context, (request, item, fileUrl) => UpdateList(request, item, "stock_list", "stock_info", "normal_stock", "current_stock")));
                endpoints.MapPost("/api/v1/items/update_image", context => Answer(context, (request, item, fileUrl) => SetImages(item, request["image"], fileUrl)));
            });
        }

        private async Task Answer(HttpContext context, Func<JObject, JObject, string, JObject> work)
        {
            string body;
            using (var reader = new StreamReader(context.Request.Body))
            {
                body = await reader.ReadToEndAsync();
            }
            IQueryCollection query = context.Request.Query;
            var answer = new JObject { ["request_id"] = Guid.NewGuid().ToString("N"), ["error"] = "", ["message"] = "", ["warning"] = "" };
            if (query["sign"].ToString() != Sign(query["accesstoken"].ToString(), query["partner_id"] + SandboxUrl + context.Request.Path + "|" + body))
            {
                answer["error"] = "error_sign";
                answer["message"] = "Wrong sign.";
            }
            else
            {
                JObject request = JObject.Parse(body);
                lock (_items)
                {
                    JObject item = null;
                    if (request["item_id"] != null && !_items.TryGetValue((long)request["item_id"], out item))
                    {
                        answer["error"] = "error_item_not_found";
                        answer["message"] = "Item " + request["item_id"] + " not found.";
                    }
                    else
                    {
                        answer["response"] = work(request, item, context.Request.Scheme + "://" + context.Request.Host + "/file/");
                    }
                }
            }
            context.Response.ContentType = "application/json";
            await context.Response.WriteAsync(answer.ToString());
        }

        private static string Sign(string key, string text)
        {
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key)))
            {
                return Convert.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
            }
        }

        /// <summary>
        /// Copies the request's fields into a new item without checking any of them, so a request
        /// lacking required fields such as item_name or category_id still succeeds here, whereas
        /// Shopee refuses it with an error.
        /// </summary>
        private JObject AddItem(JObject request, string fileUrl)
        {
            var item = new JObject
            {
                ["item_id"] = ++_lastItemId,
                ["item_name"] = request["item_name"],
                ["description"] = request["description"],
                ["weight"] = request["weight"],
                ["item_status"] = request["item_status"],
                ["category_id"] = request["category_id"],
                ["condition"] = request["condition"],
                ["dimension"] = request["dimension"],
                ["logistic_info"] = request["logistic_info"],
                ["attributes"] = request["attribute_list"],
                ["pre_order"] = request["pre_order"],
                ["wholesale"] = request["wholesale"],
                ["brand"] = request["brand"],
                ["item_dangerous"] = request["item_dangerous"],
                ["price_info"] = new JObject { ["original_price"] = request["original_price"], ["current_price"] = request["original_price"] },
                ["stock_info"] = new JObject { ["normal_stock"] = request["normal_stock"], ["current_stock"] = request["normal_stock"], ["stock_type"] = 1 }
            };
            _items[(long)item["item_id"]] = item;
            return SetImages(item, request["image"], fileUrl);
        }

        private static JObject SetImages(JObject item, JToken image, string fileUrl)
        {
            var urls = new JArray();
            foreach (JToken id in image["image_id_list"])
            {
                urls.Add(fileUrl + id);
            }
            item["images"] = new JObject { ["image_id_list"] = image["image_id_list"], ["image_url_list"] = urls };
            return item;
        }

        private static JObject UpdateList(JObject request, JObject item, string list, string info, string value, string current)
        {
            var successList = new JArray();
            foreach (JToken entry in request[list])
            {
                item[info][value] = entry[value];
                item[info][current] = entry[value];
                successList.Add(new JObject { ["model_id"] = entry["model_id"], [value] = entry[value] });
            }
            // In this stub failure_list is always empty and every entry counts as a success, even
            // one whose model_id the item lacks; Shopee lists the entries it could not update,
            // with a reason, under failure_list.
            return new JObject { ["failure_list"] = new JArray(), ["success_list"] = successList };
        }
    }
}
