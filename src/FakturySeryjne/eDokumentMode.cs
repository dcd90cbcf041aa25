namespace FakturySeryjne
{
    /// <summary>
    /// Rodzaj dokumentu sprzedaży (wartości dok_Typ).
    /// </summary>
    public enum eDokumentMode
    {
        /// <summary>
        /// faktura sprzedaży - FS
        /// </summary>
        gtaSaleInvoice = 2,
        /// <summary>
        /// paragon imienny - PAi
        /// </summary>
        gtaSaleRetailInvoice = 21
    }
}
