// Stand-in for the native drawing library NSOpenGraphLib_Cli, which is not part of this code: the
// point, colour, identity and flag types that the forms hand to COpenGraph_Cli.
using System;
using System.Drawing;

namespace NSOpenGraphLib_Cli
{
    public class CPointf_Cli
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public CPointf_Cli()
        {
        }

        public CPointf_Cli(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static void Copy(CPointf_Cli dst, CPointf_Cli src)
        {
            dst.X = src.X;
            dst.Y = src.Y;
            dst.Z = src.Z;
        }
    }

    public class CPoint_Cli
    {
        public int X { get; set; }
        public int Y { get; set; }
    }

    // The forms pass it by ref to OnLButtonDown and never read it.
    public class CRect_Cli
    {
    }

    public class CColor_Cli
    {
        internal readonly Color color;

        public CColor_Cli(byte r, byte g, byte b)
        {
            color = Color.FromArgb(r, g, b);
        }
    }

    public class CIdentity_Cli
    {
        public int uid { get; private set; }
        public int id { get; private set; }

        internal CIdentity_Cli(int nUid, int nId)
        {
            uid = nUid;
            id = nId;
        }
    }

    [Flags]
    public enum CTextAlignment_Cli
    {
        ALIGN_LEFT = 0x0001,
        ALIGN_BOTTOM = 0x0002
    }

    public enum CStatus_Cli
    {
        STATUS_UNSELECTED = 0,
        STATUS_SELECTED = 1
    }

    public enum MK_Flags : uint
    {
        MK_LBUTTON = 0x0001
    }
}
