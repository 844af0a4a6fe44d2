/*
 * Registers controllers, Swagger, the two bound settings objects and ShoppeeService in the
 * container. It then builds the request pipeline with Swagger, open CORS, HTTPS redirection,
 * routing and controller endpoints.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.HttpsPolicy;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.OpenApi.Models;
using ShopeeProject.Models;
using ShopeeProject.Services;
using System;
using System.IO;

namespace ShopeeProject
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        public void ConfigureServices(IServiceCollection services)
        {
            services.AddControllers();
            services.AddSwaggerGen(c => {
                c.SwaggerDoc("v1", new OpenApiInfo { Title = "Shoppe CRUD System", Version = "v1" });
                // Swagger reads XML doc comments from ShopeeProject.xml beside the assembly, so
                // the build must produce that file under this name.
                var filePath = Path.Combine(System.AppContext.BaseDirectory, "ShopeeProject.xml");
                c.IncludeXmlComments(filePath);
            });
            // Each section is bound once at startup. Get returns null for a missing section, and
            // the singleton keeps this snapshot even if configuration changes later.
            services.AddSingleton<Models.ICallbackSettings>(Configuration.GetSection("CallbackSettings").Get<CallbackSettings>());
            services.AddSingleton<Models.IConfigSettings>(Configuration.GetSection("ConfigSettings").Get<ConfigSettings>());
            // Scoped, so each HTTP request gets its own instance; the service holds no fields.
            services.AddScoped<ShoppeeService>();

        }
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }
            app.UseSwaggerUI(c => c.SwaggerEndpoint("/swagger/v1/swagger.json", "Shoppee CRUD Service"));
            app.UseSwagger();

            app.UseCors(opt =>
            {
                opt.AllowAnyHeader();
                opt.AllowAnyOrigin();
                opt.AllowAnyMethod();
            });


            app.UseHttpsRedirection();

            // Authentication and authorization sit between UseRouting and UseEndpoints so they can
            // see the selected endpoint.
            app.UseRouting();

            app.UseAuthentication();

            app.UseAuthorization();

            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllers();
            });

        }
    }
}
