/*
 * Answers a GET on the controller's route with five made-up forecasts, one for each of the next
 * five days starting tomorrow, each with a random temperature and a matching label.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ShopeeProject.Controllers
{
    [ApiController]
    [Route("[controller]")]
    public class WeatherForecastController : ControllerBase
    {
        private static readonly string[] Summaries = new[]
        {
            "Freezing", "Bracing", "Chilly", "Cool", "Mild", "Warm", "Balmy", "Hot", "Sweltering", "Scorching"
        };

        [HttpGet]
        public IEnumerable<WeatherForecast> Get()
        {
            return Enumerable.Range(1, 5).Select(index =>
            {
                // The upper bound of Next is exclusive, so temperatures run from -20 to 54.
                int temperatureC = Random.Shared.Next(-20, 55);
                // The summary index spreads the 75-degree span over the ten labels using integer
                // division: 54 gives 74*10/75 = 9 and -20 gives 0, so the index stays in range.
                return new WeatherForecast
                {
                    Date = DateTime.Today.AddDays(index),
                    TemperatureC = temperatureC,
                    Summary = Summaries[(temperatureC + 20) * Summaries.Length / 75]
                };
            })
            .ToArray();
        }
    }
}
