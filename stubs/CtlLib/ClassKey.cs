// Stand-in for CtlLib.ClassKey, the maker's licence check. It always refuses: no key is made and
// none matches, so the licence reads as expired.
using System;

namespace CtlLib
{
    public class ClassKey
    {
        /// <summary>
        /// Days left on the licence: always 0.
        /// </summary>
        public int DaysToExpiry(string ActivationKey, int FirstRun)
        {
            return 0;
        }

        /// <summary>
        /// Whether the key activates this product and request code: never.
        /// </summary>
        public bool IsKeyMatch(string ProductCode, string RequestCode, string Key)
        {
            return false;
        }

        /// <summary>
        /// The code the user sends to get a key: the product code, the MAC address and the first-run
        /// time in hex. An empty product code is refused.
        /// </summary>
        public string MakeRequestCode(string ProductCode, string MacAddr, int FirstRun)
        {
            if (String.IsNullOrEmpty(ProductCode)) throw new ArgumentException("Invalid Product Code", "ProductCode");
            return ProductCode + "-" + MacAddr + "-" + FirstRun.ToString("X8");
        }
    }
}
