// Strongly typed access to Resources.resx, written in the form of a ResXFileCodeGenerator designer
// file. The image is a blank 16x16 placeholder (src/Resources/accept.png).
namespace TaldaRa.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The add-in's images. The manifest resource name is set by LogicalName in TaldaRa.csproj;
    /// the .resx is built with preserialized resources (System.Resources.Extensions).
    /// </summary>
    public class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("TaldaRa.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        public static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }

            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// The tick button's image in the CB code box.
        /// </summary>
        public static Bitmap accept
        {
            get
            {
                object obj = ResourceManager.GetObject("accept", resourceCulture);
                return (Bitmap)obj;
            }
        }
    }
}
