using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;

namespace LDProgrammer
{
    /// <summary>
    /// Colours of the ladder editor. Loaded on first use from "iCEP Project\Color.txt" in the
    /// user's documents (one Name=ARGB per line) and written back by Save.
    /// </summary>
    public static class clsColorInfor
    {
        public static Color Background = Color.White;
        public static Color Background_line = Color.LightYellow;
        public static Color LineComment = Color.DarkGreen;
        public static Color Line = Color.Black;
        public static Color Label = Color.Black;
        public static Color Comment = Color.Blue;
        public static Color Select = Color.LightSkyBlue;
        public static Color Monitor_ON = Color.LimeGreen;
        public static Color Force = Color.OrangeRed;

        static readonly string dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\iCEP Project\";

        static clsColorInfor()
        {
            try
            {
                foreach (string l in File.ReadAllLines(dir + "Color.txt"))
                {
                    string[] s = l.Split('=');
                    FieldInfo f = typeof(clsColorInfor).GetField(s[0]);
                    if (f != null && f.FieldType == typeof(Color))
                    {
                        f.SetValue(null, Color.FromArgb(Convert.ToInt32(s[1])));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 色設定を保存
        /// </summary>
        public static void Save()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllLines(dir + "Color.txt", typeof(clsColorInfor).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.FieldType == typeof(Color)).Select(f => f.Name + "=" + ((Color)f.GetValue(null)).ToArgb()));
        }
    }
}
