using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using ShopeeProject.Models;
using ShopeeProject.Services;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace ShopeeProject.Controllers
{
    /// <summary>
    /// With [ApiController], an invalid body is answered with 400 before the action runs unless
    /// that automatic response is switched off. The ModelState checks below handle that case.
    /// </summary>
    [ApiController]
    [Route("shoppee/api/v1")]
    public class ShopeeController : Controller
	{
        private readonly ShoppeeService _service;
        private readonly ICallbackSettings _callbackurl;
        private readonly IConfigSettings _config;

        /// <summary>
        /// Each action forwards the callback URIs and credentials to the service on every call.
        /// </summary>
        public ShopeeController(ShoppeeService service, ICallbackSettings callbackurl, IConfigSettings config)
        {
            _service = service;
            _callbackurl = callbackurl;
            _config = config;
        }

        /// <summary>
        /// Full path is shoppee/api/v1/create_product, and clients depend on this exact spelling.
        /// </summary>
        [HttpPost("create_product")]
        public ActionResult createProduct([FromBody] CreateProductRequest body)
        {
			if (!ModelState.IsValid)
			{
				return BadRequest(ModelState);
			}
			else
			{
				// The service returns JSON text. Parsing it into the typed response drops fields
				// without a matching property before Ok serializes it again.
				CreateProductResponse createProductResponse = JsonConvert.DeserializeObject<CreateProductResponse>(_service.createProduct(body, _callbackurl, _config));
				return Ok(createProductResponse);
			}

        }

        [HttpPost("update_price")]
        public ActionResult updatePrice([FromBody] UpdatePriceRequest body)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            else
            {
                UpdatePriceResponse UpdatePrice = JsonConvert.DeserializeObject<UpdatePriceResponse>(_service.updatePrice(body, _callbackurl, _config));

                return Ok(UpdatePrice);
            }

        }

        [HttpPost("update_stock")]
        public ActionResult updateStock([FromBody] UpdateStockRequest body)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            else
            {
                UpdateStockResponse UpdateStock = JsonConvert.DeserializeObject<UpdateStockResponse>(_service.updateStock(body, _callbackurl, _config));

                return Ok(UpdateStock);
            }

        }

        [HttpPost("update_image")]
        public ActionResult updateImage([FromBody] UpdateImageRequest body)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            else
            {
                UpdateImageResponse updateImageResponse = JsonConvert.DeserializeObject<UpdateImageResponse>(_service.updateImage(body, _callbackurl, _config));

                  return Ok(updateImageResponse);
          }
        }
    }
}
