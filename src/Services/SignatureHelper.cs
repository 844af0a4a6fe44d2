/*
 * Computes a Shopee request sign: lowercase hex HMAC-SHA256, keyed by the UTF-8 key, over
 * partnerId + URL + "|" + body. The sandbox rebuilds this same string, so reordering any part
 * makes it answer error_sign.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ShopeeProject.Services
{
    public class SignatureHelper
    {
        private readonly string _url;
        private readonly string _body;

        public SignatureHelper(string url, string body)
        {
            _url = url;
            _body = body;
        }

        public string _calculateSignature(string key, string partnerId)
        {
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key)))
            {
                byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(partnerId + _url + "|" + _body));
                return Convert.ToHexString(hash).ToLowerInvariant();
            }
        }
    }
}
