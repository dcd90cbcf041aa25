using System.ComponentModel;

namespace FakturySeryjne
{
    /// <summary>
    /// Lista rodzajów transakcji dla celów raportowania VAT.
    /// </summary>
    public enum RodzajTrVAT
    {
        /// <summary>
        /// brak rodzaju transakcji (nie ustawiono)
        /// </summary>
        [Description("(brak)")]
        vatBrak = -1,
        /// <summary>
        /// sprzedaż krajowa - S
        /// </summary>
        [Description("sprzedaż krajowa - S")]
        S = 0,
        /// <summary>
        /// eksport towarów (poza UE) - EX
        /// </summary>
        [Description("eksport towarów (poza UE) - EX")]
        EX = 1,
        /// <summary>
        /// wewnątrzwspólnotowa dostawa towarów - WDT
        /// </summary>
        [Description("wewnątrzwspólnotowa dostawa towarów - WDT")]
        WDT = 2,
        /// <summary>
        /// transakcja trójstronna (dostawa) - WTTD
        /// </summary>
        [Description("transakcja trójstronna (dostawa) - WTTD")]
        WTTD = 3,
        /// <summary>
        /// eksport usług - EXU
        /// </summary>
        [Description("eksport usług - EXU")]
        EXU = 4,
        /// <summary>
        /// odwrotne obciążenie (sprzedaż) - OOs
        /// </summary>
        [Description("odwrotne obciążenie (sprzedaż) - OOs")]
        OOs = 6,
        /// <summary>
        /// sprzedaż poza terytorium kraju - SPTK
        /// </summary>
        [Description("sprzedaż poza terytorium kraju - SPTK")]
        SPTK = 12,
        /// <summary>
        /// odwrotne obciążenie świadczenie usług - OOu
        /// </summary>
        [Description("odwrotne obciążenie świadczenie usług - OOu")]
        OOu = 21,
        /// <summary>
        /// wewnątrzwspólnotowa sprzedaż towarów na odległość– WSTO
        /// </summary>
        [Description("wewnątrzwspólnotowa sprzedaż towarów na odległość - WSTO")]
        WSTO = 22,
        /// <summary>
        /// wewnątrzwspólnotowa sprzedaż towarów na odległość– WSTO (jeżeli został rozliczony VAT za pomocą OSS)
        /// </summary>
        [Description("wewnątrzwspólnotowa sprzedaż towarów na odległość - WSTO (OSS)")]
        WSTO_OSS = 23        
    }
}
