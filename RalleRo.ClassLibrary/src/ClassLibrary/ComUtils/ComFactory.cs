/*
 * Picks the meter and weight port implementations from keys in the counter configuration.
 */
using System;

namespace RalleRo.ClassLibrary.ComUtils
{
    public class ComFactory
    {
        public ComFactory()
        {
        }

        public static IComCls GetCom()
        {
            string key = Config.XmlCounterConfig.ComKey;
            IComCls p = null;
            // Keys compare case-insensitively through ToUpper, so rs485-2 selects Rs485Santen; an
            // unrecognised key returns null and the caller must check for it.
            switch (key.ToUpper())
            {
                case "DEFAULT":
                    p = new DefaultCom();
                    break;
                case "RS485":
                    p = new Rs485Com();
                    break;
                case "RS485-2":
                    p = new Rs485Santen();
                    break;
                case "RS485-3":
                    p = new SundearCom();
                    break;
            }
            return p;
        }

        public static IWeightComCls GetWeightCom()
        {
            string key = Config.XmlCounterConfig.WeightComKey;

            IWeightComCls p = null;
            // Only DEFAULT and RS-WVSET are recognised; any other key yields null.
            switch (key.ToUpper())
            {
                case "DEFAULT":
                    p = new WeightCom();
                    break;
                case "RS-WVSET":
                    p = new WeightComTwo();
                    break;
            }

            return p;
        }
    }
}
