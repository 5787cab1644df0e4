namespace KuchenBasar
{
    /// <summary>
    /// The main form as the dialogs see it: the IDs of the current guest, cake and order. A
    /// negative ID asks a dialog for a new entry, and the dialog hands back the new ID.
    /// </summary>
    public interface IKuchenBasar
    {
        int AktGaesteID { get; set; }
        int AktKuchenID { get; set; }
        int AktBestellungenID { get; set; }
    }
}
