/*
 * Chooses and applies the light or dark look, and recolours button images. SetThemeState asks the
 * window whose class name is ScreenPadWindowName for the theme through
 * SendMessageTimeoutWithResult with function id 300; a reply of 1 picks Dark, and any other reply,
 * including 0 for no window and -1 for an error, picks Light. SetThemeDictionary then merges the
 * matching XAML dictionary into the application's resources. The ChangePixel methods decode an
 * image resource, replace colour channels and put the result on the button, and IniReadValue reads
 * one key from an ini file under local application data.
 */
using System;
using System.IO;
using System.Windows;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Media.Imaging;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;

namespace ScreenPad_Office
{
    class ThemeManager
    {
        public enum Theme
        {
            Light,
            Dark
        }

        private static string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        private static string CurrentUserHomePath = @"\ASUS\ScreenXpert\ScreenPadLauncher.ini";
        private static string UWPCurrentUserHomePath = @"\Packages\B9ECED6F.ScreenPadMaster_qmba6cd70vzyy\LocalCache\Local\BRIVERIA\ScreenXpert\ScreenPadLauncher.ini";
        /// <summary>
        /// Combined once, when the class is first used; IniReadValue reads from this path.
        /// </summary>
        private static string Theme_path = appData + CurrentUserHomePath;
        private static string UWP_path = appData + UWPCurrentUserHomePath;

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section,
         string key, string def, StringBuilder retVal,
        int size, string filePath);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern long WritePrivateProfileString(string section,
        string key, string val, string filePath);

        const int MAX_PATH = 260;

        // https://code.msdn.microsoft.com/How-to-change-WPF-themes-e3554ea7
        public static void SetThemeDictionary(Application app, Theme theme)
        {
            // Appends a dictionary and removes none; WPF takes a key from the last merged
            // dictionary that defines it, so the latest call's theme wins, and the list grows by
            // one with each call.
            LogManager.Log("SetThemeDictionary start", nameof(SetThemeDictionary));
            ResourceDictionary dict = new ResourceDictionary();

            // A value outside Light and Dark leaves Source unset, so an empty dictionary is merged
            // and the look stays as it was.
            switch (theme)
            {
                case Theme.Light:
                    dict.Source = new Uri("Theme\\Light_Theme.xaml", UriKind.Relative);
                    break;
                case Theme.Dark:
                    dict.Source = new Uri("Theme\\Dark_Theme.xaml", UriKind.Relative);
                    break;
            }
            app.Resources.MergedDictionaries.Add(dict);
            LogManager.Log("SetThemeDictionary end", nameof(SetThemeDictionary));
        }
      
        /// <summary>
        /// Recolours with a rule chosen by the target: a target of pure black or pure white
        /// replaces only pixels that are exactly black or exactly white, and any other target
        /// replaces every pixel. Example: target 255,255,255 turns 0,0,0 white and leaves
        /// 128,128,128 as it was, while target 0,120,215 paints both. Alpha is never written, so
        /// transparency keeps the icon's shape.
        /// </summary>
        public static void ChangePixelDoubleColor(Button Name, String ImagePath, byte AfterR, byte AfterG, byte AfterB)
        {
            // Throws if ImagePath names no resource, because GetResourceStream then returns null.
            // The stream is closed once the pixels are copied into the new bitmap.
            Stream imageSource = Application.GetResourceStream(new Uri(ImagePath, UriKind.RelativeOrAbsolute)).Stream;

            var decoder = BitmapDecoder.Create(imageSource, BitmapCreateOptions.None, BitmapCacheOption.Default);
            BitmapFrame frame = decoder.Frames[0];

            // 取得圖像色彩陣列0~255 (r,g,b,a)
            int m_stride = frame.PixelWidth * 4;
            byte[] argb = new byte[frame.PixelWidth * frame.PixelHeight * 4];
            frame.CopyPixels(argb, m_stride, 0);

            //判断一个像素有 argb 4个值组成
            for (int i = 0; i < argb.Length / 4; i++)
            {
                // Bytes are read in B, G, R, A order, the layout of a 32-bit BGRA frame.
                byte a = argb[i * 4 + 3];
                byte r = argb[i * 4 + 2];
                byte g = argb[i * 4 + 1];
                byte b = argb[i * 4];

                // This test looks at the target colour, not the pixel; only inside it does the
                // second test look at the pixel.
                if ((AfterR == 0 && AfterG == 0 && AfterB == 0) || (AfterR == 255 && AfterG == 255 && AfterB == 255))
                {
                    if ((r == 0 && g == 0 && b == 0) || (r == 255 && g == 255 && b == 255))
                    {
                        r = AfterR;
                        g = AfterG;
                        b = AfterB;

                        argb[i * 4 + 2] = r;
                        argb[i * 4 + 1] = g;
                        argb[i * 4] = b;
                    }
                }
                else
                {
                    r = AfterR;
                    g = AfterG;
                    b = AfterB;

                    argb[i * 4 + 2] = r;
                    argb[i * 4 + 1] = g;
                    argb[i * 4] = b;
                }
            }

            // The pixels are written into a copy of the button's current content, or of the
            // resource image itself when the content is no BitmapSource. A bitmap content must be
            // at least as large as the resource image, or WritePixels fails.
            WriteableBitmap m_writebarimg = new WriteableBitmap(Name.Content as BitmapSource ?? frame);         
            // The rectangle spans the resource image from the top-left corner, and each source row
            // is four bytes a pixel wide.
            m_writebarimg.WritePixels(new Int32Rect(0, 0, frame.PixelWidth, frame.PixelHeight), argb, frame.PixelWidth * 4, 0);
            Name.Content = m_writebarimg;
            imageSource.Dispose();
        }

        /// <summary>
        /// Both branches do the same thing, so every pixel's colour becomes the target whatever it
        /// was and only its alpha is kept, turning the icon into a one-colour silhouette.
        /// </summary>
        public static void ChangePixelColor(Button Name, String ImagePath, byte AfterR, byte AfterG, byte AfterB)
        {
            Stream imageSource = Application.GetResourceStream(new Uri(ImagePath, UriKind.RelativeOrAbsolute)).Stream;

            var decoder = BitmapDecoder.Create(imageSource, BitmapCreateOptions.None, BitmapCacheOption.Default);
            BitmapFrame frame = decoder.Frames[0];

            // 取得圖像色彩陣列0~255 (r,g,b,a)
            int m_stride = frame.PixelWidth * 4;
            byte[] argb = new byte[frame.PixelWidth * frame.PixelHeight * 4];
            frame.CopyPixels(argb, m_stride, 0);

            //判断一个像素有 argb 4个值组成
            for (int i = 0; i < argb.Length / 4; i++)
            {
                byte a = argb[i * 4 + 3];
                byte r = argb[i * 4 + 2];
                byte g = argb[i * 4 + 1];
                byte b = argb[i * 4];

                if ((AfterR == 0 && AfterG == 0 && AfterB == 0) || (AfterR == 255 && AfterG == 255 && AfterB == 255))
                {
                    r = AfterR;
                    g = AfterG;
                    b = AfterB;

                    argb[i * 4 + 2] = r;
                    argb[i * 4 + 1] = g;
                    argb[i * 4] = b;
                }
                else
                {
                    r = AfterR;
                    g = AfterG;
                    b = AfterB;

                    argb[i * 4 + 2] = r;
                    argb[i * 4 + 1] = g;
                    argb[i * 4] = b;
                }
            }

            // As in ChangePixelDoubleColor, the pixels go into a copy of the button's content,
            // falling back to the resource frame.
            WriteableBitmap m_writebarimg = new WriteableBitmap(Name.Content as BitmapSource ?? frame);
            m_writebarimg.WritePixels(new Int32Rect(0, 0, frame.PixelWidth, frame.PixelHeight), argb, frame.PixelWidth * 4, 0);
            Name.Content = m_writebarimg;
            imageSource.Dispose();
        }

        /// <summary>
        /// Same steps as the Button overload, for a RepeatButton: every pixel takes the target
        /// colour and keeps its alpha.
        /// </summary>
        public static void ChangePixelColor(RepeatButton Name, String ImagePath, byte AfterR, byte AfterG, byte AfterB)
        {
            Stream imageSource = Application.GetResourceStream(new Uri(ImagePath, UriKind.RelativeOrAbsolute)).Stream;

            var decoder = BitmapDecoder.Create(imageSource, BitmapCreateOptions.None, BitmapCacheOption.Default);
            BitmapFrame frame = decoder.Frames[0];

            // 取得圖像色彩陣列0~255 (r,g,b,a)
            int m_stride = frame.PixelWidth * 4;
            byte[] argb = new byte[frame.PixelWidth * frame.PixelHeight * 4];
            frame.CopyPixels(argb, m_stride, 0);

            //判断一个像素有 argb 4个值组成
            for (int i = 0; i < argb.Length / 4; i++)
            {
                byte a = argb[i * 4 + 3];
                byte r = argb[i * 4 + 2];
                byte g = argb[i * 4 + 1];
                byte b = argb[i * 4];

                if ((AfterR == 0 && AfterG == 0 && AfterB == 0) || (AfterR == 255 && AfterG == 255 && AfterB == 255))
                {
                    r = AfterR;
                    g = AfterG;
                    b = AfterB;

                    argb[i * 4 + 2] = r;
                    argb[i * 4 + 1] = g;
                    argb[i * 4] = b;
                }
                else
                {
                    r = AfterR;
                    g = AfterG;
                    b = AfterB;

                    argb[i * 4 + 2] = r;
                    argb[i * 4 + 1] = g;
                    argb[i * 4] = b;
                }
            }

            WriteableBitmap m_writebarimg = new WriteableBitmap(Name.Content as BitmapSource ?? frame);
            m_writebarimg.WritePixels(new Int32Rect(0, 0, frame.PixelWidth, frame.PixelHeight), argb, frame.PixelWidth * 4, 0);
            Name.Content = m_writebarimg;
            imageSource.Dispose();
        }

        public static void SetThemeState()
        {
            IntPtr result = new IntPtr(0);
            // The request carries "theme" as data, but only the reply value decides the choice
            // below.
            SendMessageManager.SendMessageTimeoutWithResult(SendMessageManager.ScreenPadWindowName, (int)SendMessageManager.ControlCenterFunctionId.FunctionIdTheme, "theme", out result);
            Console.WriteLine(result.ToString());
            // Compares the reply as text, so only an exact value of 1 selects Dark.
            if (result.ToString() == "1")
            {
                SetThemeDictionary(Application.Current, Theme.Dark);
            }
            else
            {
                SetThemeDictionary(Application.Current, Theme.Light);
            }
        }

        /// <summary>
        /// Returns an empty string when the key or file is missing. The buffer and the read size
        /// are both MAX_PATH (260) characters.
        /// </summary>
        public static string IniReadValue(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(MAX_PATH);
            // The empty default makes a missing key return "", and a longer value comes back cut
            // to 259 characters, since the API keeps one place for the terminator.
            GetPrivateProfileString(Section, Key, "", temp,
           MAX_PATH, Theme_path);
            return temp.ToString();
        }
    }
}
