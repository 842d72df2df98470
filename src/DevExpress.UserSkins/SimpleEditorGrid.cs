namespace DevExpress.UserSkins
{
    public class SimpleEditorGrid
    {
        public SimpleEditorGrid() { }
       

      public string[] SkinInfo1
      {
         get
         {
            string[] i= { "Rentevia2021Default", "rentevia2021default." };
            return i;
         }
      }

      public string[] SkinInfo2
      {
         get
         {
            string[] i = { "Rentevia2021Machine", "rentevia2021machine." };

            return i;
         }
      }


       

    }
}
