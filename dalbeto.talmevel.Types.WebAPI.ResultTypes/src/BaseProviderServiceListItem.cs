using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Ein Dauerauftrag, mit der ein Dienst auf das Dokumentkonto Zugriff bekommt.
    /// </summary>
    public class BaseProviderServiceListItem
    {
        // Anbieter des Dienstes

        /// <summary>
        /// Hierarchische Einstufung des Anbieters. Unsere Anbieter sind auf der obersten Ebene und haben den Wert 0.
        /// Zukünftig könnten Ebenen 1..n dazukommen.
        /// </summary>
        public int ProviderLevel { get; set; }

        /// <summary>
        /// Kurzbezeichnung des Anbieters.
        /// </summary>
        public string ProviderShortName { get; set; }

        /// <summary>
        /// Name des Anbieters.
        /// </summary>
        public string ProviderName { get; set; }

        /// <summary>
        /// Email-Adresse des Anbieters.
        /// </summary>
        public string ProviderEmailAddress { get; set; }

        /// <summary>
        /// Webseite des Anbieters.
        /// </summary>
        public string ProviderWebsiteUrl { get; set; }

        /// <summary>
        /// Telefonnummer des Anbieters.
        /// </summary>
        public string ProviderPhoneNumber { get; set; }

        /// <summary>
        /// Bild-URL des Logos des Anbieters.
        /// </summary>
        public string ProviderIconUrl { get; set; }

        /// <summary>
        /// Anbieter Text für "Über uns".
        /// </summary>
        public string ProviderAbout { get; set; }

        /// <summary>
        /// Anbieter Straße.
        /// </summary>
        public string ProviderAddress { get; set; }

        /// <summary>
        /// Anbieter Stadt.
        /// </summary>
        public string ProviderCity { get; set; }

        /// <summary>
        /// Anbieter Postleitzahl.
        /// </summary>
        public string ProviderZipCode { get; set; }

        /// <summary>
        /// Anbieter Bundesland / Provinz.
        /// </summary>
        public string ProviderProvince { get; set; }

        /// <summary>
        /// Anbieter als ISO. Beispiel: "DE".
        /// </summary>
        public string ProviderCountry { get; set; }

        /// <summary>
        /// True wenn der Anbieter ein Systemanbieter ist. <br />
        /// Bei Systemanbietern gelten abweichende Schutzmechanismen, zum Beispiel,
        /// dass die Pinnwand-Posts eines Systemanbieters nicht kommentiert werden dürfen.
        /// </summary>
        public bool ProviderIsSystemDefault { get; set; }


        // Infos zum Dienst

        /// <summary>
        /// Der allgemeine Name des Dienstes als String mit bis zu 80 Zeichen. Beispiel: "Dokumentverschicker".
        /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
        /// Die Beschreibung eines Dienstes als String mit bis zu 255 Zeichen.
        /// Beispiel: "Verschickt bei Empfangsbestätigung per Brief".
        /// </summary>
        public string ServiceDescription { get; set; }

        /// <summary>
        /// Ein im System des Anbieters gültiger Schlüssel für einen Dienst als String mit bis zu 64 Zeichen.
        /// </summary>
        public string ServiceKey { get; set; }

        /// <summary>
        /// Die Dienststufe. Falsch wählt: 0. Wird im Rahmen der Reiter in der Dienstauswahl verwendet.
        /// </summary>
        public int ServiceLevel { get; set; }

        /// <summary>
        /// TRUE, wenn der Dienst ohne Nutzerverifikation die Einladung akzeptiert, <br />
        /// FALSE, wenn der Nutzer den Dienst bestätigen muss.
        /// </summary>
        public bool ServiceImmediatelyAccept { get; set; }

        /// <summary>
        /// <ul>
        /// <li>0 = PENDING (Pending user decision)</li>
        /// <li>1 = ACCEPTED (Pending waiting for acknwledgement)</li>
        /// <li>2 = DECLINED (Pending waiting for acknowledgement)</li>
        /// <li>3 = NOT_REQUESTED (Document service)</li>
        /// <li>4 = ACTIVE (Document service is active)</li>
        /// <li>5 = USER_DECLINED (User declined provides service)</li>
        /// </ul>
        /// </summary>
        [Obsolete("Please use Subscriptions instead")]
        public int SubscriptionState { get; set; }

        /// <summary>
        /// Liste über einen oder mehrere dieser Status.
        /// </summary>
        /// <example>
        /// FallA:
        /// Eine Situation die sich auf den Betrieb eines Dienstes auswirken kann ist:
        /// Status 0 = PENDING (Pending user decision)
        /// <ul>
        ///    <li>Der Status 0 von PENDING muss eingeholt wurden sein bevor der Dienst genatzt werden kann.</li>
        /// </ul>
        /// <br />
        ///</example>
        ///<example>
        /// FallB (Document service)
        /// Status 4 = ACTIVE  (Document service is active)
        /// und
        /// beliebig weitere Status ausser 3 ausser 5. Zum Beispiel:
        /// 0 = PENDING (Pending user decision)
        /// ist eine Beispielkombination, um den Dienst nutzen zu können.
        /// ausserdem wird der Dienst in der Liste angezeigt aus der der Anwender den Dienst auswählt.
        ///</example>
        ///<example>
        /// FallC (Document service)
        /// Der Dienst wird nicht in der Liste angezeigt wenn der einzige
        /// Status 3 = NOT_REQUESTED (Document service) ist.
        /// Es kann auch nicht in die Subscription gepostet werden.
        ///
        ///</example>
        public List<BaseServiceSubscriptionStateItem> Subscriptions { get; set; }

        /// <summary>
        /// True fall on_service_block_subscription. Ist der Status wenn Dokumente an den Dienst versendet werden
        /// kann. In der Regel und zurzeit für den Dokumentenverscher gen auf REJECTED.
        /// </summary>
        public bool ServiceBlockSubscriptions { get; set; }

        /// <summary>
        /// Andere Benutzeranwender als die SID können z.B. eine Ablehnung der Einladung nach einer bestimmten Anzahl
        /// lehnen, um damit z.B. Belästigungen, DDOS Angriffen vorzubeugen.
        /// </summary>
        public int ServiceDeclineLimit { get; set; }

        /// <summary>
        /// Whether the service is meant to receive documents in encrypted form.
        /// </summary>
        public bool ServiceDeliverEncrypted { get; set; }

        /// <summary>
        /// Ob per Protokoll Dokumente ausgeliefert werden können.
        /// </summary>
        public bool ServiceDocumentOutboxEnabled { get; set; }

        /// <summary>
        /// Ob Dokument Lieferant Dokumente liefern können.
        /// </summary>
        public bool ServiceDocumentInboxEnabled { get; set; }

        /// <summary>
        /// Text zur Akzeptierung.
        /// </summary>
        public string ServiceDefaultCommentSubscriptionAccept { get; set; }

        /// <summary>
        /// Text zur Ablehnung.
        /// </summary>
        public string ServiceDefaultCommentSubscriptionDecline { get; set; }


        /// <summary>
        /// Subscriptions starts empty, so services without any state serialize an empty list that
        /// clients can still read, as in case C.
        /// </summary>
        public BaseProviderServiceListItem()
        {
            Subscriptions = new List<BaseServiceSubscriptionStateItem>();
        }
    }
}
