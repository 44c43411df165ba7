/*
 * Configures the MVC web console: controllers with views, request logging, static files, routing,
 * authorization and the default controller route.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Authorization.Policy;
using Serilog;
using Serilog.AspNetCore;

namespace WebMonitor.Console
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
            services.AddControllersWithViews();
        }

        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }
            // Placed before UseStaticFiles so static file requests are logged too.
            app.UseSerilogRequestLogging();
            app.UseStaticFiles();
            app.UseRouting();
            // Must sit between UseRouting and UseEndpoints to see the matched endpoint.
            app.UseAuthorization();

            app.UseEndpoints(endpoints =>
            {
                // A request to "/" maps to Home/Index; id is optional.
                endpoints.MapControllerRoute(
                    name: "default",
                    pattern: "{controller=Home}/{action=Index}/{id?}");
            });
        }
    }
}
