/*
 * Exposes two fixed string pairs, each holding a name and its lowercase form ending in a dot.
 */
namespace DevExpress.UserSkins
{
    public class SimpleEditorGrid
    {
        public SimpleEditorGrid() { }
       

      public string[] SkinInfo1
      {
         get
         {
            // Each read builds a new array, so one caller's edits never reach another.
            return new string[] { "Rentevia2021Default", "rentevia2021default." };
         }
      }

      public string[] SkinInfo2
      {
         get
         {
            return new string[] { "Rentevia2021Machine", "rentevia2021machine." };
         }
      }


       

    }
}
