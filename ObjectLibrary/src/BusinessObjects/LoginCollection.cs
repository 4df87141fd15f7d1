/*
 * Keeps Login items in order on CollectionBase, with typed add and read, an ordered copy, and a
 * position lookup by LoginID.
 */
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{	
	public class LoginCollection : CollectionBase
	{
        public Login this[int Index]
		{
			get { return (Login)List[Index]; }
		}

		public LoginCollection() : base() {}

		public void Add( Login login )
		{
			List.Add( login );
		}

        public LoginCollection Clone()
        {
            LoginCollection col = new LoginCollection();
            foreach (Login login in this)
            {
                col.Add(login);
            }
            return col;
        }

        public int GetIndex(int LoginID)
        {
            int ndx = -1;
            foreach (Login login in this)
            {
                // Counting from -1 gives the first item position 0; the first matching LoginID
                // wins, and -1 means none matched.
                ndx++;
                if (login.LoginID == LoginID)
                {
                    return ndx;

                }
            }
            return -1;
        }
    
    }
}
