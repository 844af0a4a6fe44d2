/*
 * Runs end-to-end tests of the API against the Shopee sandbox. Hosts starts the sandbox first,
 * reads the port it bound, and then starts the API with its four Shopee callback URIs pointed
 * there, so the sandbox must be up before the API is built. xUnit's class fixture shares one Hosts
 * across all ApiTests, so the sandbox's in-memory items outlive each test, and every test creates
 * its own item instead of relying on another's. Tests post JSON through Post and check the status
 * and the parsed body.
 */
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace ShopeeProject.Tests
{
    // Starts the Shopee stand-in and then the API, pointed at it, each on a free loopback port.
    public class Hosts : IDisposable
    {
        private readonly IHost _sandbox;
        private readonly IHost _api;

        public HttpClient Client { get; }

        public Hosts()
        {
            // Port 0 lets the OS pick a free port; the real one is known only once the host has
            // started, which is why Start runs before Address.
            _sandbox = Start(ShopeeSandbox.Program.CreateHostBuilder(new[] { "--urls", "http://127.0.0.1:0" }));
            string shopee = Address(_sandbox);
            // Each argument sets one CallbackSettings key to the matching sandbox route; the key
            // names, spelled Shoppee, must match the names the API's configuration uses.
            _api = Start(ShopeeProject.Program.CreateHostBuilder(new[]
            {
                "--urls", "http://127.0.0.1:0",
                "--CallbackSettings:Shoppee_Add_Item_URI=" + shopee + "/api/v1/item/add",
                "--CallbackSettings:Shoppee_Update_Price_URI=" + shopee + "/api/v1/items/update_price",
                "--CallbackSettings:Shoppee_Update_Stock_URI=" + shopee + "/api/v1/items/update_stock",
                "--CallbackSettings:Shoppee_Update_Image_URI=" + shopee + "/api/v1/items/update_image"
            }));
            // The tests pass relative routes such as shoppee/api/v1/create_product, which resolve
            // against this base address.
            Client = new HttpClient { BaseAddress = new Uri(Address(_api)) };
        }

        private static IHost Start(IHostBuilder builder)
        {
            IHost host = builder.Build();
            host.Start();
            return host;
        }

        private static string Address(IHost host) =>
            host.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();

        /// <summary>
        /// Disposes in the reverse order of start, so the API stops before the sandbox it calls.
        /// </summary>
        public void Dispose()
        {
            Client.Dispose();
            _api.Dispose();
            _sandbox.Dispose();
        }
    }

    public class ApiTests : IClassFixture<Hosts>
    {
        private readonly HttpClient _client;

        public ApiTests(Hosts hosts)
        {
            _client = hosts.Client;
        }

        /// <summary>
        /// Parses every answer as a JSON object, including 400 answers, so a route that answers
        /// with a non-JSON body makes the test throw here.
        /// </summary>
        private async Task<(HttpStatusCode, JObject)> Post(string route, string json)
        {
            HttpResponseMessage answer = await _client.PostAsync("shoppee/api/v1/" + route, new StringContent(json, Encoding.UTF8, "application/json"));
            return (answer.StatusCode, JObject.Parse(await answer.Content.ReadAsStringAsync()));
        }

        /// <summary>
        /// Sends a complete product with stock 10, one image and one attribute, then returns the
        /// item that the sandbox echoes back. Callers read the sandbox-assigned item_id from it.
        /// </summary>
        private async Task<JObject> CreateProduct(string name, float price)
        {
            (HttpStatusCode status, JObject answer) = await Post("create_product", new JObject
            {
                ["item_name"] = name,
                ["description"] = name + " for tests",
                ["original_price"] = price,
                ["normal_stock"] = 10,
                ["category_id"] = 100,
                ["logistic_info"] = new JArray(new JObject { ["logistic_id"] = 1001, ["enabled"] = true }),
                ["image"] = new JObject { ["image_id_list"] = new JArray("img1") },
                ["attribute_list"] = JArray.Parse("[{\"attribute_id\":4990,\"attribute_value_list\":[{\"value_id\":0,\"original_value_name\":\"Ceramic\"}]}]")
            }.ToString());
            Assert.Equal(HttpStatusCode.OK, status);
            // A 200 status alone does not prove success, because Shopee errors come back through
            // the API with 200 (see the unknown-item test), so the empty error field is checked as
            // well.
            Assert.Equal("", (string)answer["error"]);
            return (JObject)answer["response"];
        }

        [Fact]
        public async Task SwaggerListsTheShopeeRoutes()
        {
            JObject doc = JObject.Parse(await _client.GetStringAsync("swagger/v1/swagger.json"));
            Assert.Equal("Shoppe CRUD System", (string)doc["info"]["title"]);
            foreach (string route in new[] { "create_product", "update_price", "update_stock", "update_image" })
            {
                Assert.NotNull(doc["paths"]["/shoppee/api/v1/" + route]);
            }
            Assert.Equal(HttpStatusCode.OK, (await _client.GetAsync("swagger/index.html")).StatusCode);
        }

        [Fact]
        public async Task CreateProductWithoutRequiredFieldsIsRefused()
        {
            (HttpStatusCode status, JObject answer) = await Post("create_product", "{}");
            Assert.Equal(HttpStatusCode.BadRequest, status);
            // An empty object lacks both item_name and description, and the answer must name each
            // of them under errors.
            Assert.NotNull(answer["errors"]["item_name"]);
            Assert.NotNull(answer["errors"]["description"]);
        }

        [Fact]
        public async Task CreateProductAnswersEachNewItem()
        {
            JObject mug = await CreateProduct("Mug", 12.5f);
            JObject plate = await CreateProduct("Plate", 30f);
            Assert.Equal("Mug", (string)mug["item_name"]);
            // 12.5 and 30 are exact in binary floating point, so an exact equality check holds
            // after the JSON round trip.
            Assert.Equal(12.5f, (float)mug["price_info"]["original_price"]);
            Assert.Equal("Plate", (string)plate["item_name"]);
            Assert.Equal(30f, (float)plate["price_info"]["original_price"]);
            // The sandbox assigns IDs from a counter, for example 100001 and then 100002, so the
            // two IDs differ in whatever order the tests run.
            Assert.NotEqual((long)mug["item_id"], (long)plate["item_id"]);
            // The sandbox stores the sent attribute_list under attributes, so the nested value is
            // read back under that key.
            Assert.Equal("Ceramic", (string)mug["attributes"][0]["attribute_value_list"][0]["original_value_name"]);
        }

        [Fact]
        public async Task UpdatePriceChangesThePrice()
        {
            long itemId = (long)(await CreateProduct("Cup", 5f))["item_id"];
            (_, JObject answer) = await Post("update_price", "{\"item_id\":" + itemId + ",\"price_list\":[{\"model_id\":0,\"original_price\":7.5}]}");
            // success_list echoes the value that was sent, so 7.5 here shows the sandbox accepted
            // the API's sign and found the item.
            Assert.Equal(7.5f, (float)answer["response"]["success_list"][0]["original_price"]);
        }

        [Fact]
        public async Task UpdateStockChangesTheStock()
        {
            long itemId = (long)(await CreateProduct("Bowl", 5f))["item_id"];
            (_, JObject answer) = await Post("update_stock", "{\"item_id\":" + itemId + ",\"stock_list\":[{\"model_id\":0,\"normal_stock\":42}]}");
            Assert.Equal("", (string)answer["error"]);
            // The stock arrives as a JSON integer, so it is read as a long and compared with 42.
            Assert.Equal(42, (long)answer["response"]["success_list"][0]["normal_stock"]);
        }

        [Fact]
        public async Task UpdateImageReplacesTheImages()
        {
            long itemId = (long)(await CreateProduct("Jug", 5f))["item_id"];
            (_, JObject answer) = await Post("update_image", "{\"item_id\":" + itemId + ",\"image\":{\"image_id_list\":[\"img7\",\"img8\"]}}");
            Assert.Equal(itemId, (long)answer["response"]["item_id"]);
            // The sandbox replaces the whole image list, so only img7 and img8 remain and the img1
            // added at creation is gone.
            Assert.Equal(new[] { "img7", "img8" }, answer["response"]["images"]["image_id_list"].Select(id => (string)id));
        }

        [Fact]
        public async Task UpdateOfAnUnknownItemPassesShopeesErrorOn()
        {
            (HttpStatusCode status, JObject answer) = await Post("update_price", "{\"item_id\":999,\"price_list\":[{\"model_id\":0,\"original_price\":1}]}");
            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Equal("error_item_not_found", (string)answer["error"]);
        }

        [Fact]
        public async Task WeatherForecastAnswersTheNextFiveDays()
        {
            JArray forecasts = JArray.Parse(await _client.GetStringAsync("WeatherForecast"));
            Assert.Equal(5, forecasts.Count);
            for (int day = 0; day < 5; day++)
            {
                // Forecasts start tomorrow, so entry day holds today plus day + 1; for example,
                // entry 0 is one day ahead. Only the date part is compared.
                Assert.Equal(DateTime.Today.AddDays(day + 1), ((DateTime)forecasts[day]["date"]).Date);
                Assert.False(string.IsNullOrEmpty((string)forecasts[day]["summary"]));
            }
        }
    }
}
