
namespace Jalsavik.Shape.Ide.ShapeTextBoxNS
{
   #region FieldManager

   /// <summary>
   /// Will detect, mark up and allow to select ShapeTextBox fields,
   /// so can function within its <see cref="ShapeTextBoxManager"/>.
   /// 
   /// Constructor recieve references cause both objects will work in tandem,
   /// providing some standard functions to the manager and hiding details
   /// needed to the parent.
   /// </summary>
   internal class FieldManager
   {
      #region Private Members

      private ShapeTextBoxManager _parentShapeTextBoxManager;

      #endregion

      #region Protected Members

      protected FieldDetectorBase _fieldDetector;
      protected IFieldSelector _fieldSelector;

      #endregion

      #region Construction

      /// <summary>
      /// Solidify approach of FieldDetectorBase and IFieldSelector containment,
      /// plus cross reference FieldManager and ShapeTextBoxManager objects.
      /// </summary>
      /// <param name="parentShapeTextBoxManager">Link to parent ShapeTextBoxManager.</param>
      /// <param name="fieldDetector">FieldDetectorBase-derived object.</param>
      /// <param name="fieldSelector">IFieldSelector-derived object.</param>
      public FieldManager(ShapeTextBoxManager parentShapeTextBoxManager, 
                          FieldDetectorBase fieldDetector, 
                          IFieldSelector fieldSelector)
      {
         // Kept so that the detector and the selector can reach the owning ShapeTextBoxManager
         // through ParentShapeTextBoxManager.
         _parentShapeTextBoxManager = parentShapeTextBoxManager;

         _fieldDetector = fieldDetector;
         // Both collaborators are dereferenced here, so neither may be null. Each one gets its
         // back-reference to this manager before the constructor returns.
         _fieldDetector.ParentFieldManager = this;

         _fieldSelector = fieldSelector;
         _fieldSelector.ParentFieldManager = this;
      }

      #endregion

      #region Properties

      /// <summary>
      /// Set only in the constructor. The selectors reach project data through this property.
      /// </summary>
      public ShapeTextBoxManager ParentShapeTextBoxManager
      {
         get { return _parentShapeTextBoxManager; }
      }

      public FieldDetectorBase FieldDetector
      {
         get { return _fieldDetector; }
      }

      public IFieldSelector FieldSelector
      {
         get { return _fieldSelector; }
      }

      #endregion
   }

   #endregion 
}
