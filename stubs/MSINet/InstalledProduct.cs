// Stand-in for the MSINet library, which no package registry serves: only what the updater
// calls. It reads the products that Windows Installer has registered through msi.dll, so it
// works on Windows only.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace MSINet
{
    public class InstalledProduct
    {
        private const int ERROR_SUCCESS = 0;
        private const int ERROR_MORE_DATA = 234;

        public string ProductName { get; private set; }
        public string LocalPackage { get; private set; }

        public static IEnumerable<InstalledProduct> EnumerateInstalledProducts()
        {
            var productCode = new StringBuilder(39);
            for (int index = 0; MsiEnumProducts(index, productCode) == ERROR_SUCCESS; index++)
            {
                var code = productCode.ToString();
                yield return new InstalledProduct
                {
                    ProductName = GetProductInfo(code, "InstalledProductName"),
                    LocalPackage = GetProductInfo(code, "LocalPackage")
                };
            }
        }

        private static string GetProductInfo(string productCode, string property)
        {
            int length = 256;
            var value = new StringBuilder(length);
            int result = MsiGetProductInfo(productCode, property, value, ref length);
            if (result == ERROR_MORE_DATA)
            {
                // length now holds the size without the terminating null.
                value = new StringBuilder(++length);
                result = MsiGetProductInfo(productCode, property, value, ref length);
            }
            return result == ERROR_SUCCESS ? value.ToString() : null;
        }

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiEnumProducts(int iProductIndex, StringBuilder lpProductBuf);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiGetProductInfo(string szProduct, string szProperty, StringBuilder lpValueBuf, ref int pcchValueBuf);
    }
}
