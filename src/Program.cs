/*
 * Starts the application only when it can take both the named mutex and a lock on a temp file, so
 * a second start exits without showing anything. It then picks the UI language and text encoding
 * from a marker file, works out the licence tier from a key read and the app settings, and runs
 * frmMain. Main sets the static fields before frmMain is created and run, so the form can read
 * them as process-wide state.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Configuration;

namespace LDProgrammer
{
  static class Program
  {
    /// <summary>
    /// Created in Main just before Application.Run, so it stays null until then.
    /// </summary>
    static public frmMain App;

    static public bool mac_chk_less = false;
    /// <summary>
    /// Keeps "Disconnected" unless the key read returns data, in which case it holds GetHaspID's
    /// result.
    /// </summary>
    static public string hasi_ip = "Disconnected";

    static public String init_file_path = "";
    static public LicenceType lisence = LicenceType.Lite;
    static public LANGUAGE language;
    static public System.Text.Encoding encode;
    /// <summary>Screens frmMain.Direct_Transitipn goes to.</summary>
    public enum Form_Name { LD_Input }

    /// <summary>Named mutexes are per process under Mono: a locked file keeps a second start out there too.</summary>
    static bool Lock_File( System.IO.FileStream fs )
    {
      try
      {
        // Locks only the first byte of the file. If another process already holds that range, Lock
        // throws IOException, which yields false.
        fs.Lock( 0, 1 );
        return true;
      }
      catch ( System.IO.IOException )
      {
        return false;
      }
    }

    /// <summary>
    /// アプリケーションのメイン エントリ ポイントです。
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
      using ( var _mutex = new System.Threading.Mutex( false, Application.ProductName ) )
      using ( var _lock = new System.IO.FileStream( System.IO.Path.Combine( System.IO.Path.GetTempPath(), Application.ProductName + ".lock" ), System.IO.FileMode.OpenOrCreate ) )
      {
        // The file lock is tried only after the mutex is acquired. If either fails, Main returns
        // without a window and the using blocks dispose both objects.
        if ( _mutex.WaitOne( 0, false ) && Lock_File( _lock ) )
        {
          //　言語設定
          var _default_file_path = Environment.GetFolderPath( Environment.SpecialFolder.Personal ) +
                                @"\iCEP Project\";

          // Only the file's presence matters, not its contents. Without it, English and UTF-8 are
          // used.
          if ( System.IO.File.Exists( _default_file_path + "ja" ) )
          {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo( "ja", false );
            language = LANGUAGE.ja;
            encode = System.Text.Encoding.GetEncoding( 932 );
          }
          else
          {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo( "en", false );
            language = LANGUAGE.en;
            encode = System.Text.Encoding.UTF8;
          }

          // HaspKeyチェック
          var _hasi = new DratazoControlSystem.clsHasp();
          var _hasp_byte = _hasi.Read( 0, 112 );
          // A null read is treated as no key being present.
          if ( _hasp_byte == null )
          {
            //HaspKeyがない→READLite
            if ( System.Configuration.ConfigurationManager.AppSettings[ "Admin_Mode" ] == "dratazo" )
            {
              lisence = LicenceType.Custom;
            }
            else
            {
              lisence = LicenceType.Lite;
            }
          }
          else
          {
            hasi_ip = _hasi.GetHaspID();
            // The Admin_Mode setting overrides the key, so the key byte is consulted only when the
            // setting does not match.
            if ( System.Configuration.ConfigurationManager.AppSettings[ "Admin_Mode" ] == "dratazo" )
            {
              lisence = LicenceType.Custom;
            }
            else
            {
              // Values other than 1 and 2 give Lite, the same as 0.
              switch ( _hasp_byte[ 0x32 ] )
              {
                case 0:
                  {
                    lisence = LicenceType.Lite;
                    break;
                  }
                case 1:
                  {
                    lisence = LicenceType.Pro;
                    break;
                  }
                case 2:
                  {
                    lisence = LicenceType.Custom;
                    break;
                  }
                default:
                  {
                    lisence = LicenceType.Lite;
                    break;
                  }
              }
            }
          }
          // Any value other than "1", including a missing setting, leaves the flag false.
          if ( ConfigurationManager.AppSettings[ "MAC_Chk_Less" ] == "1" )
          {
            mac_chk_less = true;
          }
          Application.EnableVisualStyles();
          Application.SetCompatibleTextRenderingDefault( false );
          App = new frmMain();
          // Only the first argument is used, and any further ones are ignored.
          if ( args.Length > 0 )
          {
            init_file_path = args[ 0 ];
          }
          Application.Run( App );
        }
      }
    }
  }
}
