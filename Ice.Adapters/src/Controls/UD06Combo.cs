/*
 * Drop-down that lists UD06 records from a list dataset, shown and sorted by Character01 with Key1
 * as the selected value.
 */
using Ice.Lib.Framework;

namespace Ice.Adapters.Controls
{
    public class UD06Combo : EpiRetrieverCombo
   {

      public UD06Combo()
      {
      }

      protected override void InitializeRetrieverCombo()
      {
         TheDataSet = new Ice.BO.UD06ListDataSet();
         EpiDisplayMember = "Character01";
         EpiValueMember = "Key1";
         EpiColumns = new string[] {"Character01"};
         EpiSort = "Character01";
      }

      protected override Ice.Lib.Adapters.IEpiAdapter GetAdapter()
      {
         // Each call gives a new adapter bound to this control's Sender.
         return new Ice.Adapters.UD06Adapter(this.Sender);
      }
   }
}
