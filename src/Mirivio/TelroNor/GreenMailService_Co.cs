namespace Mirivio.TelroNor {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="TelroNor.pl/Integracja")]
    public enum WalutaTyp
    {
        
        PLN,
        
        EUR,
        
        USD,
        
        GBP,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.telronor.pl/Schematy")]
    public enum DokumentyUtworzoneDokumentStatus
    {
        
        Utworzony,
        
        Nieprawidlowy,
        
        Nieunikalny,
    }

    public enum WysylkaDokumentow
    {
        Brak = 0,
        Załącznik = 1,
        Link = 2
    }
    public enum ArchiwizacjaDokumentow
    {
        Brak = 0,
        PoPobraniu = 1,
        PoZaimportowaniu = 2,
    }
    public enum RodzajWydruku
    {
        Domyślny = 0,
        InnyStandardowy = 1,
        Własny = 2,
        WgCechy = 3
    }
    
    public enum PodpisywanieDokumentow
    {
        Wszystkie = 0,
        eFaktury = 1,
        Brak = 2,
    }
    
    public enum ZachowacPliki
    {
        Nie = 0,
        Wysłane = 1,
        Zawsze = 2,
    }
    
    public enum RodzajIdentyfikatoraDokumentu {
        Id = 0,
        Guid = 1,
        Numer = 2
    }

    internal enum MetodaWysylki
    {
        None = 0,
        Generate = 1,
        GenerateSend = 2
    }
}
