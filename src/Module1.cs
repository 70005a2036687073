using System;
using System.Configuration;
using System.Net;
using BrireTo;
using Microsoft.VisualBasic;

namespace BraneVex
{
    internal static class Module1
    {
        /// <summary>This program's version, as the product server knows it.</summary>
        public const string MQTWebVerion = "1.0.0";
        /// <summary>This program's token at the product server.</summary>
        public const string MQTWebToke = "image-margin-cutter";
        public const string Mtitle2 = "Image Margin Cutter";
        public const string Mtitle = Mtitle2 + ": cuts the margins you set off the top, bottom, left and right of each listed image. Version " + MQTWebVerion;
        public static Client MQTWeb;

        /// <summary>
        /// Asks the product server for this program's newest version and says so when it is newer
        /// than this one; with no answer it does nothing.
        /// </summary>
        public static void VerificationUpdate()
        {
            try
            {
                using (var web = new WebClient())
                {
                    string newest = web.DownloadString(ConfigurationManager.AppSettings["ProductServer"] + "version?token=" + MQTWebToke).Trim();
                    if (new Version(newest) > new Version(MQTWebVerion))
                    {
                        Interaction.MsgBox("Version " + newest + " of this program is out; this is version " + MQTWebVerion + ".", MsgBoxStyle.OkOnly, Mtitle2);
                    }
                }
            }
            catch (Exception ex)
            {
                BrireTo.Module1.MLog(ex.Message);
            }
        }
    }
}
