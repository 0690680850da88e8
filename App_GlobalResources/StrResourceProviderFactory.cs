using System;
using System.Globalization;
using System.Resources;
using System.Web.Compilation;

namespace Resources
{
    /// <summary>
    /// Answers Resources:StrResources expressions and GetGlobalResourceObject("StrResources", key)
    /// from the resources embedded in the site's assembly (the site has no App_GlobalResources folder).
    /// </summary>
    public class StrResourceProviderFactory : ResourceProviderFactory
    {
        /// <summary>
        /// The class key is ignored. Every global class and every page's local resources are
        /// answered from StrResources.
        /// </summary>
        public override IResourceProvider CreateGlobalResourceProvider(string classKey)
        {
            return new StrResourceProvider();
        }

        public override IResourceProvider CreateLocalResourceProvider(string virtualPath)
        {
            return new StrResourceProvider();
        }

        private class StrResourceProvider : IResourceProvider
        {
            public object GetObject(string resourceKey, CultureInfo culture)
            {
                // A null culture means the request's UI culture. ResourceManager falls back to the
                // neutral resources, and it gives null for an unknown key.
                return StrResources.ResourceManager.GetObject(resourceKey, culture ?? CultureInfo.CurrentUICulture);
            }

            public IResourceReader ResourceReader
            {
                // the pages use explicit expressions only, which do not enumerate
                get { return null; }
            }
        }
    }
}
