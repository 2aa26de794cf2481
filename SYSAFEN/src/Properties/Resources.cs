/*
 * The client's images, by the names its screens use. The art is missing from the project, so each
 * name gives a blank placeholder: a new plain grey 16 x 16 bitmap on each read, as a resource
 * manager gives a new object on each read.
 */
using System.Drawing;

namespace SYSAFEN.Properties
{
    internal class Resources
    {
        private static Bitmap Blank()
        {
            Bitmap bmp = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromArgb(150, 150, 150));
            }
            return bmp;
        }

        internal static Bitmap autoForm => Blank();
        internal static Bitmap bg_03 => Blank();
        internal static Bitmap bg_04 => Blank();
        internal static Bitmap classBg => Blank();
        internal static Bitmap classBg2 => Blank();
        internal static Bitmap classDef => Blank();
        internal static Bitmap classSel => Blank();
        internal static Bitmap clearS => Blank();
        internal static Bitmap close => Blank();
        internal static Bitmap closeMouse => Blank();
        internal static Bitmap gradeDown => Blank();
        internal static Bitmap gradeSel => Blank();
        internal static Bitmap guide21 => Blank();
        internal static Bitmap guide31 => Blank();
        internal static Bitmap guide41 => Blank();
        internal static Bitmap gzsm1 => Blank();
        internal static Bitmap jx1 => Blank();
        internal static Bitmap loading => Blank();
        internal static Bitmap min => Blank();
        internal static Bitmap minMouse => Blank();
        internal static Bitmap n_b1 => Blank();
        internal static Bitmap n_b10 => Blank();
        internal static Bitmap n_b10_1 => Blank();
        internal static Bitmap n_b11 => Blank();
        internal static Bitmap n_b12 => Blank();
        internal static Bitmap n_b13 => Blank();
        internal static Bitmap n_b14 => Blank();
        internal static Bitmap n_b16 => Blank();
        internal static Bitmap n_b16_1 => Blank();
        internal static Bitmap n_b19 => Blank();
        internal static Bitmap n_b2 => Blank();
        internal static Bitmap n_b21 => Blank();
        internal static Bitmap n_b28 => Blank();
        internal static Bitmap n_b29 => Blank();
        internal static Bitmap n_b3 => Blank();
        internal static Bitmap n_b30 => Blank();
        internal static Bitmap n_b31 => Blank();
        internal static Bitmap n_b33 => Blank();
        internal static Bitmap n_b34 => Blank();
        internal static Bitmap n_b35 => Blank();
        internal static Bitmap n_b36 => Blank();
        internal static Bitmap n_b37 => Blank();
        internal static Bitmap n_b38 => Blank();
        internal static Bitmap n_b39 => Blank();
        internal static Bitmap n_b4 => Blank();
        internal static Bitmap n_b44 => Blank();
        internal static Bitmap n_b45 => Blank();
        internal static Bitmap n_b46 => Blank();
        internal static Bitmap n_b47 => Blank();
        internal static Bitmap n_b47_1 => Blank();
        internal static Bitmap n_b48 => Blank();
        internal static Bitmap n_b48_1 => Blank();
        internal static Bitmap n_b49 => Blank();
        internal static Bitmap n_b50 => Blank();
        internal static Bitmap n_b51 => Blank();
        internal static Bitmap n_b7 => Blank();
        internal static Bitmap n_b8 => Blank();
        internal static Bitmap n_b9 => Blank();
        internal static Bitmap n_b9_1 => Blank();
        internal static Bitmap n_bSel => Blank();
        internal static Bitmap n_home => Blank();
        internal static Bitmap n_home_bg => Blank();
        internal static Bitmap schoolSel => Blank();
        internal static Bitmap schoolSp => Blank();
        internal static Bitmap searchSc => Blank();
        internal static Bitmap searchTea => Blank();
        internal static Bitmap searchZm => Blank();
        internal static Bitmap setK => Blank();
        internal static Bitmap success => Blank();
        internal static Bitmap warning => Blank();
        internal static Bitmap white => Blank();
        internal static Bitmap xx1 => Blank();
        internal static Bitmap xx2 => Blank();
        internal static Bitmap xx3 => Blank();
    }
}
