/*
 * Holds fixed Guid values under feature names as static readonly fields, built once when the class
 * is first used and shared by every caller.
 */
using System;

namespace dalbeto.talmevel.WebApi.Client
{
   public static class WellKnownFeatureId
   {
       /// <summary>
       /// Each string is in the braced hex form the Guid constructor parses; a malformed one would
       /// throw during type initialization and make every field here unusable.
       /// </summary>
       public static readonly Guid Storage = new Guid("{7B21B97C-304B-42A0-B3D4-3F90AFDF716F}");
       public static readonly Guid ContactGroup = new Guid("{A3B54AE4-6E04-48B2-98E3-D13F9F438605}");
       public static readonly Guid DocumentCryptography = new Guid("{CDABD57D-449C-4FF2-A375-9000DC9E3735}");
       public static readonly Guid SendDocument = new Guid("{A1D492DC-52BB-4832-B9AD-0A9E965C4383}");
       public static readonly Guid DocumentTypes = new Guid("{F044324D-304C-4F26-87B7-9AE3CD7EA5C8}");
       public static readonly Guid AdvancedClassification = new Guid("{0CD38741-439B-4E8D-883F-98C1E64EED7D}");
       /// <summary>
       /// Guid parsing ignores letter case, so the lower-case hex here and in the next two values
       /// is read the same way as upper-case.
       /// </summary>
       public static readonly Guid OfflineAvailability = new Guid("{48146127-533e-4925-98b9-8b5654b12952}");
       public static readonly Guid AuditProof = new Guid("{5a36ea0d-6c57-4435-a608-bcb5caf97c09}");
       public static readonly Guid Versioning = new Guid("{7e5a2161-d3a5-437e-9c8e-0756782e9b07}");
       public static readonly Guid Webscan = new Guid("{7E85951D-DF88-47D2-98A4-A7E5B7A2030F}");
       public static readonly Guid UploadLimit = new Guid("{B32DB7B7-8652-4560-A0E8-FDBD3C40A480}");
   }
}
