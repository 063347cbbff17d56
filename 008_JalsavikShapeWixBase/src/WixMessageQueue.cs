/*
 * Represents a MessageQueue element that belongs to the message-queue extension rather than the
 * base WiX namespace. The constructor first lets the base set up the parent and the element name
 * "MessageQueue", then replaces the XML namespace. Its children are MessageQueuePermission
 * elements held in an Id-aware list, and eleven attribute wrappers hold the queue settings. Each
 * attribute property reads or writes its wrapper's Value without checks.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
public class WixMessageQueue : WixElementWithIdBase<WixAString>
  {
   // Elements of the WiX schema (see the XSD file)
   protected WixElementWithIdsList<WixMessageQueuePermission, WixAString> _wixMessageQueuePermission;
   protected override string[] _ElementOrderList
     {
      get
        {
         // Only MessageQueuePermission is listed as a child element name.
         return new string[] { "MessageQueuePermission"
                              };
        }
     }


   // Attributes of the WiX schema (see the XSD file)
   protected WixAttribute<WixAYesNo> _wixaAuthenticate = new WixAttribute<WixAYesNo>("Authenticate", WixAttributeNecessity.Optional);
   /// <summary>
   /// BasePriority, JournalQuota and Quota are WixAInt wrappers, and nothing in this class limits
   /// their range.
   /// </summary>
   protected WixAttribute<WixAInt> _wixaBasePriority = new WixAttribute<WixAInt>("BasePriority", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaJournal = new WixAttribute<WixAYesNo>("Journal", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAInt> _wixaJournalQuota = new WixAttribute<WixAInt>("JournalQuota", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAString> _wixaLabel = new WixAttribute<WixAString>("Label", WixAttributeNecessity.Required);
   protected WixAttribute<WixAString> _wixaMulticastAddress = new WixAttribute<WixAString>("MulticastAddress", WixAttributeNecessity.Optional);
   /// <summary>
   /// Label and PathName are the two Required attributes; the other nine are Optional.
   /// </summary>
   protected WixAttribute<WixAString> _wixaPathName = new WixAttribute<WixAString>("PathName", WixAttributeNecessity.Required);
   /// <summary>
   /// PrivLevel accepts only values of the WixAET_MessageQueue_PrivLevel enum, wrapped in WixAEnum.
   /// </summary>
   protected WixAttribute<WixAEnum<WixAET_MessageQueue_PrivLevel>> _wixaPrivLevel = new WixAttribute<WixAEnum<WixAET_MessageQueue_PrivLevel>>("PrivLevel", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAInt> _wixaQuota = new WixAttribute<WixAInt>("Quota", WixAttributeNecessity.Optional);
   /// <summary>
   /// ServiceTypeGuid is stored as a plain string, not as the WixAGuid type used for Class in
   /// WixMIME, so its type does not constrain its format here.
   /// </summary>
   protected WixAttribute<WixAString> _wixaServiceTypeGuid = new WixAttribute<WixAString>("ServiceTypeGuid", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaTransactional = new WixAttribute<WixAYesNo>("Transactional", WixAttributeNecessity.Optional);

   #region Constructors

   public WixMessageQueue(WixElementBase wixParent)
     : base(wixParent, "MessageQueue")
      {
       // The namespace is assigned after the base constructor has run, so it overwrites whatever
       // the base set. Without this line the element would keep whatever namespace the base
       // assigns.
       _xmlNamespace = "http://schemas.microsoft.com/wix/MsmqExtension";
      }

   #endregion

   #region Properties

      #region Elements

         #region Element ".\MessageQueuePermission"

         /// <summary>
         /// Exposes the stored permission list itself, read-only, so permissions are added to this
         /// queue's own collection.
         /// </summary>
         public WixElementWithIdsList<WixMessageQueuePermission, WixAString> MessageQueuePermission
           {
            get { return _wixMessageQueuePermission; }
           }

         #endregion

      #endregion Elements

      #region Attributes

         #region Attribute "./@Authenticate"

         public WixAYesNo AAuthenticate
         {
          get { return _wixaAuthenticate.Value; }
          set { _wixaAuthenticate.Value = value; }
         }

         #endregion

         #region Attribute "./@BasePriority"

         public WixAInt ABasePriority
         {
          get { return _wixaBasePriority.Value; }
          set { _wixaBasePriority.Value = value; }
         }

         #endregion

         #region Attribute "./@Id"

         /// <summary>
         /// Hidden with `new` but forwarding both ways to base.AId, so there is still a single Id
         /// value.
         /// </summary>
         public new WixAString AId
         {
          get { return base.AId; }
          set { base.AId = value; }
         }

         #endregion

         #region Attribute "./@Journal"

         public WixAYesNo AJournal
         {
          get { return _wixaJournal.Value; }
          set { _wixaJournal.Value = value; }
         }

         #endregion

         #region Attribute "./@JournalQuota"

         public WixAInt AJournalQuota
         {
          get { return _wixaJournalQuota.Value; }
          set { _wixaJournalQuota.Value = value; }
         }

         #endregion

         #region Attribute "./@Label"

         public WixAString ALabel
         {
          get { return _wixaLabel.Value; }
          set { _wixaLabel.Value = value; }
         }

         #endregion

         #region Attribute "./@MulticastAddress"

         public WixAString AMulticastAddress
         {
          get { return _wixaMulticastAddress.Value; }
          set { _wixaMulticastAddress.Value = value; }
         }

         #endregion

         #region Attribute "./@PathName"

         public WixAString APathName
         {
          get { return _wixaPathName.Value; }
          set { _wixaPathName.Value = value; }
         }

         #endregion

         #region Attribute "./@PrivLevel"

         public WixAEnum<WixAET_MessageQueue_PrivLevel> APrivLevel
         {
          get { return _wixaPrivLevel.Value; }
          set { _wixaPrivLevel.Value = value; }
         }

         #endregion

         #region Attribute "./@Quota"

         public WixAInt AQuota
         {
          get { return _wixaQuota.Value; }
          set { _wixaQuota.Value = value; }
         }

         #endregion

         #region Attribute "./@ServiceTypeGuid"

         public WixAString AServiceTypeGuid
         {
          get { return _wixaServiceTypeGuid.Value; }
          set { _wixaServiceTypeGuid.Value = value; }
         }

         #endregion

         #region Attribute "./@Transactional"

         public WixAYesNo ATransactional
         {
          get { return _wixaTransactional.Value; }
          set { _wixaTransactional.Value = value; }
         }

         #endregion

      #endregion Attributes

   #endregion Properties
  }
}
