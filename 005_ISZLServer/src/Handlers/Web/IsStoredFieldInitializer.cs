/*
 * Copies the primary key held in an object-valued field into a second attribute of the same
 * object, using pairs parsed from a "source,target;source,target" string, and writes only for
 * source fields marked as edited.
 */
using System;

using PriteTra.Common;
using PriteTra.Expression;

namespace ISZL.Server.Handlers.Web
{
   abstract class IsStoredFieldInitializer : BaseHandler
   {
      protected const string IsStoredMappingAttributes = nameof(IsStoredMappingAttributes);

      /// <summary>
      /// If the field's value is not a BaseObject, null is written to the target attribute.
      /// </summary>
      private void SetIsStoredField(BaseObject objectToInit, StepString storelessParentStep, StepString storedCodeStep)
      {
         if (objectToInit == null) return;
         if (objectToInit.Fields.TryGetField(storelessParentStep.Name, out var storeLessField) && storeLessField.WasEdited)
            objectToInit.SetAttribute(storedCodeStep, ((storeLessField.Value as BaseObject)?.PrimaryKey));
      }

      protected  void ParseAndSetStoredFieldsFromCustom(BaseObject bo, string customAttributes)
      {
         var customStoredLinks = customAttributes.Split(';');
         foreach (var cstl in customStoredLinks)
         {
            // Empty entries, such as after a trailing semicolon, are skipped.
            if (string.IsNullOrEmpty(cstl))
               continue;
            // For example, "Parent, ParentCode" gives source Parent and target ParentCode after
            // trimming.
            var cstls = cstl.Split(',');
            if (cstls.Length != 2)
               throw new Exception("Кастомный атрибут сущности " + bo.DisplayName + " должен содержать 2 значения");

            SetIsStoredField(bo, new StepString(cstls[0].Trim()), new StepString(cstls[1].Trim()));
         }
      }
   }
}
