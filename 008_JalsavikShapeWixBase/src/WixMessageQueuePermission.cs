/*
 * Represents one MessageQueuePermission element in the message-queue extension namespace, with a
 * string Id from the base and no child elements. It carries nineteen Optional attributes: three
 * strings (Group, MessageQueue, User) and sixteen WixAYesNo flags. Each attribute is a separate
 * wrapper, and every property simply reads or writes that wrapper's Value, so setting one
 * attribute never changes another.
 */
using System;


using Jalsavik.Shape.WixBase;


namespace Jalsavik.Shape.WixBase
{
public class WixMessageQueuePermission : WixElementWithIdBase<WixAString>
  {
   // Elements of the WiX schema (see the XSD file)
   
   protected override string[] _ElementOrderList
     {
      get
        {
         // No child element names are listed, so this element declares no children.
         return new string[] { };
        }
     }


   // Attributes of the WiX schema (see the XSD file)
   protected WixAttribute<WixAYesNo> _wixaChangeQueuePermissions = new WixAttribute<WixAYesNo>("ChangeQueuePermissions", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaDeleteJournalMessage = new WixAttribute<WixAYesNo>("DeleteJournalMessage", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaDeleteMessage = new WixAttribute<WixAYesNo>("DeleteMessage", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaDeleteQueue = new WixAttribute<WixAYesNo>("DeleteQueue", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaGetQueuePermissions = new WixAttribute<WixAYesNo>("GetQueuePermissions", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaGetQueueProperties = new WixAttribute<WixAYesNo>("GetQueueProperties", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAString> _wixaGroup = new WixAttribute<WixAString>("Group", WixAttributeNecessity.Optional);
   /// <summary>
   /// MessageQueue is an attribute holding a string, separate from any WixMessageQueue object, and
   /// nothing in this class links the two.
   /// </summary>
   protected WixAttribute<WixAString> _wixaMessageQueue = new WixAttribute<WixAString>("MessageQueue", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaPeekMessage = new WixAttribute<WixAYesNo>("PeekMessage", WixAttributeNecessity.Optional);
   /// <summary>
   /// QueueGenericAll is its own wrapper like the other flags, so setting it does not change
   /// QueueGenericRead, QueueGenericWrite or QueueGenericExecute on this object.
   /// </summary>
   protected WixAttribute<WixAYesNo> _wixaQueueGenericAll = new WixAttribute<WixAYesNo>("QueueGenericAll", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaQueueGenericExecute = new WixAttribute<WixAYesNo>("QueueGenericExecute", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaQueueGenericRead = new WixAttribute<WixAYesNo>("QueueGenericRead", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaQueueGenericWrite = new WixAttribute<WixAYesNo>("QueueGenericWrite", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaReceiveJournalMessage = new WixAttribute<WixAYesNo>("ReceiveJournalMessage", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaReceiveMessage = new WixAttribute<WixAYesNo>("ReceiveMessage", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaSetQueueProperties = new WixAttribute<WixAYesNo>("SetQueueProperties", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaTakeQueueOwnership = new WixAttribute<WixAYesNo>("TakeQueueOwnership", WixAttributeNecessity.Optional);
   /// <summary>
   /// User is a plain string, and nothing here ties it to Group or requires that either be set.
   /// </summary>
   protected WixAttribute<WixAString> _wixaUser = new WixAttribute<WixAString>("User", WixAttributeNecessity.Optional);
   protected WixAttribute<WixAYesNo> _wixaWriteMessage = new WixAttribute<WixAYesNo>("WriteMessage", WixAttributeNecessity.Optional);

   #region Constructors

   /// <summary>
   /// Like WixMessageQueue, this constructor assigns the same extension namespace after the base
   /// constructor runs, so the two classes report one namespace even though each sets it on its
   /// own.
   /// </summary>
   public WixMessageQueuePermission(WixElementBase wixParent)
     : base(wixParent, "MessageQueuePermission")
      {
       _xmlNamespace = "http://schemas.microsoft.com/wix/MsmqExtension";
      }

   #endregion

   #region Properties

      #region Elements

      #endregion Elements

      #region Attributes

         #region Attribute "./@ChangeQueuePermissions"

         /// <summary>
         /// The getter returns whatever the wrapper holds, and this class sets no default for any
         /// flag.
         /// </summary>
         public WixAYesNo AChangeQueuePermissions
         {
          get { return _wixaChangeQueuePermissions.Value; }
          set { _wixaChangeQueuePermissions.Value = value; }
         }

         #endregion

         #region Attribute "./@DeleteJournalMessage"

         public WixAYesNo ADeleteJournalMessage
         {
          get { return _wixaDeleteJournalMessage.Value; }
          set { _wixaDeleteJournalMessage.Value = value; }
         }

         #endregion

         #region Attribute "./@DeleteMessage"

         public WixAYesNo ADeleteMessage
         {
          get { return _wixaDeleteMessage.Value; }
          set { _wixaDeleteMessage.Value = value; }
         }

         #endregion

         #region Attribute "./@DeleteQueue"

         public WixAYesNo ADeleteQueue
         {
          get { return _wixaDeleteQueue.Value; }
          set { _wixaDeleteQueue.Value = value; }
         }

         #endregion

         #region Attribute "./@GetQueuePermissions"

         public WixAYesNo AGetQueuePermissions
         {
          get { return _wixaGetQueuePermissions.Value; }
          set { _wixaGetQueuePermissions.Value = value; }
         }

         #endregion

         #region Attribute "./@GetQueueProperties"

         public WixAYesNo AGetQueueProperties
         {
          get { return _wixaGetQueueProperties.Value; }
          set { _wixaGetQueueProperties.Value = value; }
         }

         #endregion

         #region Attribute "./@Group"

         public WixAString AGroup
         {
          get { return _wixaGroup.Value; }
          set { _wixaGroup.Value = value; }
         }

         #endregion

         #region Attribute "./@Id"

         /// <summary>
         /// Forwards to base.AId in both accessors. The `new` modifier hides rather than overrides,
         /// which makes no difference here because both versions reach the same storage.
         /// </summary>
         public new WixAString AId
         {
          get { return base.AId; }
          set { base.AId = value; }
         }

         #endregion

         #region Attribute "./@MessageQueue"

         public WixAString AMessageQueue
         {
          get { return _wixaMessageQueue.Value; }
          set { _wixaMessageQueue.Value = value; }
         }

         #endregion

         #region Attribute "./@PeekMessage"

         public WixAYesNo APeekMessage
         {
          get { return _wixaPeekMessage.Value; }
          set { _wixaPeekMessage.Value = value; }
         }

         #endregion

         #region Attribute "./@QueueGenericAll"

         public WixAYesNo AQueueGenericAll
         {
          get { return _wixaQueueGenericAll.Value; }
          set { _wixaQueueGenericAll.Value = value; }
         }

         #endregion

         #region Attribute "./@QueueGenericExecute"

         public WixAYesNo AQueueGenericExecute
         {
          get { return _wixaQueueGenericExecute.Value; }
          set { _wixaQueueGenericExecute.Value = value; }
         }

         #endregion

         #region Attribute "./@QueueGenericRead"

         public WixAYesNo AQueueGenericRead
         {
          get { return _wixaQueueGenericRead.Value; }
          set { _wixaQueueGenericRead.Value = value; }
         }

         #endregion

         #region Attribute "./@QueueGenericWrite"

         public WixAYesNo AQueueGenericWrite
         {
          get { return _wixaQueueGenericWrite.Value; }
          set { _wixaQueueGenericWrite.Value = value; }
         }

         #endregion

         #region Attribute "./@ReceiveJournalMessage"

         public WixAYesNo AReceiveJournalMessage
         {
          get { return _wixaReceiveJournalMessage.Value; }
          set { _wixaReceiveJournalMessage.Value = value; }
         }

         #endregion

         #region Attribute "./@ReceiveMessage"

         public WixAYesNo AReceiveMessage
         {
          get { return _wixaReceiveMessage.Value; }
          set { _wixaReceiveMessage.Value = value; }
         }

         #endregion

         #region Attribute "./@SetQueueProperties"

         public WixAYesNo ASetQueueProperties
         {
          get { return _wixaSetQueueProperties.Value; }
          set { _wixaSetQueueProperties.Value = value; }
         }

         #endregion

         #region Attribute "./@TakeQueueOwnership"

         public WixAYesNo ATakeQueueOwnership
         {
          get { return _wixaTakeQueueOwnership.Value; }
          set { _wixaTakeQueueOwnership.Value = value; }
         }

         #endregion

         #region Attribute "./@User"

         public WixAString AUser
         {
          get { return _wixaUser.Value; }
          set { _wixaUser.Value = value; }
         }

         #endregion

         #region Attribute "./@WriteMessage"

         /// <summary>
         /// WriteMessage, the last flag, follows the same pattern: the property is a pass-through
         /// and adds no validation.
         /// </summary>
         public WixAYesNo AWriteMessage
         {
          get { return _wixaWriteMessage.Value; }
          set { _wixaWriteMessage.Value = value; }
         }

         #endregion

      #endregion Attributes

   #endregion Properties
  }
}
