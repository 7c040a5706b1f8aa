// Stand-in for SkinSoft.OSSkin, a commercial skinning component that no package registry serves.
// It holds only the members MainForm's designer sets and paints no skin: the window keeps the
// system's look. It checks no licence and makes no key; the designer's License stays null.
using System.ComponentModel;

namespace SkinSoft.OSSkin.Licensing
{
    public class OSSkinLicense
    {
    }
}

namespace SkinSoft.OSSkin
{
    public enum SkinStyle
    {
    }

    public class OSSkin : Component, ISupportInitialize
    {
        public OSSkin(IContainer container)
        {
            container.Add(this);
        }

        public Licensing.OSSkinLicense License { get; set; }

        public SkinStyle Style { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
