using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using ShopeeProject.Models;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace ShopeeProject.Controllers
{
    [ApiController]
    [Route("shoppee/api/v1")]
    public class ShopeeController : Controller
	{
        [HttpPost("create_product")]
        public ActionResult createProduct([FromBody] CreateProductRequest body)
        {
			if (!ModelState.IsValid)
			{
				return BadRequest(ModelState);
			}
			else
			{
				CreateProductResponse createProductRespose = new CreateProductResponse();
				createProductRespose.request_id = Guid.NewGuid().ToString();
				createProductRespose.Error = 0;
				createProductRespose.msg = "SUCCESS";
				createProductRespose.response = new Create_Product_Response
				{
					item_id = "abc_555555",
					model_id_list = new List<String>() { "1100_abc_99999", "122222_abc_54321" }
				};
				return Ok(createProductRespose);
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
                UpdatePriceResponse UpdatePrice = new UpdatePriceResponse();
                UpdatePrice.request_id = Guid.NewGuid().ToString();
                UpdatePrice.error = "Success";
                UpdatePrice.message = "success";
                UpdatePrice.response = new Update_Price_Response
                {
                    failure_list = new List<Failure_list>() {
                        new Failure_list {failed_reason = "reason1", model_id = 180},
                        new Failure_list {failed_reason = "reason2", model_id = 247}
                    },
                    success_list = new List<Success_list> { new Success_list { model_id = 4, original_price = 1499.00F } }
                };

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
                UpdateStockResponse UpdateStock = new UpdateStockResponse();
                UpdateStock.request_id = Guid.NewGuid().ToString();
                UpdateStock.error = "Success";
                UpdateStock.message = "success";
                UpdateStock.response = new Update_Stock_Response
                {
                    failure_list = new List<Stock_failure_list>() {
                        new Stock_failure_list {failed_reason = "reason1", model_id = 180},
                        new Stock_failure_list {failed_reason = "reason2", model_id = 247}
                    },
                    success_list = new List<Stock_Success_list> { new Stock_Success_list { model_id = 4, normal_stock = 100 } }
                };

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
                Guid g;
                g = Guid.NewGuid();
                UpdateImageResponse updateImageResponse= new UpdateImageResponse();
                updateImageResponse.request_id = g.ToString();
                updateImageResponse.error = g.ToString();
                updateImageResponse.message = g.ToString();
                updateImageResponse.response = new Update_Image_Response
                {
                    images = new Update_Image_Images
                    {
                        image_id_list =new string[] { "a685099ca2946326580fd1d2fe86c08a"},
                        image_url_list = new string[] { "https://cf.shopee.sg/file/a685099ca2946326580fd1d2fe86c08a" }
                    },
                    item_id = 11223344,
                    pre_order = new Update_Image_Pre_order_resp
                    {
                        days_to_ship =7,
                        is_pre_order = false
                    },
                    item_name = new Guid().ToString(),
                    item_status  = "NORMAL",
                    category_id = 123465,
                    condition = "NEW",
                    description = "hello world",
                    item_dangerous =0,
                    weight =0.2F,
                    brand = null,
                    dimension= null,
                    price_info = new Update_Image_Price_info
                    {
                        current_price =100,
                        original_price =100
                    },
                    stock_info = new Update_Image_Stock_info
                    {
                        current_stock = 100,
                        normal_stock = 100,
                        stock_type=1
                    },
                    wholesale = null,
                    attributes = new List<Update_Image_Attributes>() ,
                    video_info = new Update_Image_Video_info
                    {
                        duration =100,
                        thumbnail_url = g.ToString(),
                        video_url = g.ToString()
                    },
                    logistic_info = new List<Update_Image_Logistic_info_resp>() { new Update_Image_Logistic_info_resp
                        {
                            enabled = true,logistic_id =1001,is_free =false,shipping_fee =2,size_id=0
                        } }
                };

                  return Ok(updateImageResponse);
          }
        }
    }
}
