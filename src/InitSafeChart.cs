using System;
using System.ComponentModel;
using System.Windows.Forms.DataVisualization.Charting;

namespace wechatSaver
{
    /// <summary>
    /// Chart for the designer: Mono's Chart throws NotImplementedException from BeginInit and
    /// EndInit, which InitializeComponent calls through ISupportInitialize. Here that exception is
    /// ignored; on .NET Framework the calls reach Chart as before.
    /// </summary>
    public class InitSafeChart : Chart, ISupportInitialize
    {
        void ISupportInitialize.BeginInit()
        {
            try
            {
                BeginInit();
            }
            catch (NotImplementedException)
            {
            }
        }

        void ISupportInitialize.EndInit()
        {
            try
            {
                EndInit();
            }
            catch (NotImplementedException)
            {
            }
        }
    }
}
