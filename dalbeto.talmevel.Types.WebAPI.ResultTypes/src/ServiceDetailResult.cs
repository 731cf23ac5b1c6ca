using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Full details of a provider service, including its template and delivery template.
    /// </summary>
    public class ServiceDetailResult : BaseResult
    {
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Erstellungsdatum (yyyy-MM-ddTHH:mm:ssZ)
        /// </summary>
        public string Created { get; set; }
        
        /// <summary>
        /// Dienstname
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Beschreibung
        /// </summary>
        public string Description { get; set; }
        
        /// <summary>
        /// Dienstschlüssel
        /// </summary>
        public string ServiceKey { get; set; }

        /// <summary>
        /// ausgeblendet?
        /// </summary>
        public bool Hidden { get; set; }

        /// <summary>
        /// Tags
        /// </summary>
        public string Tags { get; set; }
        
        /// <summary>
        /// Template
        /// </summary>
        public ServiceTemplateResult Template { get; set; }
        
        /// <summary>
        /// Template-Lieferung
        /// </summary>
        public ServiceTemplateDeliveryResult TemplateDelivery { get; set; }
       
        /// <summary>
        /// Abonnements werden sofort akzeptiert.
        /// </summary>
        public bool ImmediatelyAccept { get; set; }
        
        /// <summary>
        /// Neue Abonnements gesperrt.
        /// </summary>
        public bool BlockSubscriptions { get; set; }

        /// <summary>
        /// Ablehnungsschwelle für von Teilnehmern abgelehnte Jobs (-1 für unbegrenzt)
        /// </summary>
        public int DeclineLimit { get; set; }

        /// <summary>
        /// Lieferung an Nutzer dieser Zieltenant erlaubt?
        /// </summary>
        public bool Permitted { get; set; }

        /// <summary>
        /// Jobs sofort starten.
        /// </summary>
        public bool ImmediatelyStartJobs { get; set; }
        
        /// <summary>
        /// Lieferungen Ende-zu-Ende verschlüsseln.
        /// </summary>
        public bool DeliverEncrypted { get; set; }

        /// <summary>
        /// EDM-Ausgabe aktiviert.
        /// </summary>
        public bool DocumentOutboxEnabled { get; set; }
        
        /// <summary>
        /// EDM-Eingabe aktiviert.
        /// </summary>
        public bool DocumentInboxEnabled { get; set; }

        /// <summary>
        /// Stadard: Abonnent ändert nach Annahme.
        /// </summary>
        public string DefaultCommentSubscriptionAccept { get; set; }

        /// <summary>
        /// Standard: Abonnent ändert nach Ablehnung.
        /// </summary>
        public string DefaultCommentSubscriptionDecline { get; set; }

        /// <summary>
        /// Template and TemplateDelivery are created up front, so callers can read their members
        /// without a null check even when the service sends no template.
        /// </summary>
        public ServiceDetailResult()
        {
            this.Template = new ServiceTemplateResult();
            this.TemplateDelivery = new ServiceTemplateDeliveryResult();
        }
    }
}
