// A stand-in for Shopee's item API (item/add, items/update_price, items/update_stock, items/update_image),
// which can't be reached from here. It keeps its items in memory for as long as it runs.
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;

namespace ShopeeSandbox
{
    public class Program
    {
        public static void Main(string[] args)
        {
            CreateHostBuilder(args).Build().Run();
        }

        public static IHostBuilder CreateHostBuilder(string[] args) =>
            Host.CreateDefaultBuilder(args)
                .ConfigureWebHostDefaults(webBuilder =>
                {
                    webBuilder.UseStartup<Startup>();
                });
    }
}
