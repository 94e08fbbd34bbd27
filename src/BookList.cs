using UnityEngine;

/// <summary>
/// The books BookView shows; BookView.Start fills each book's pages from its path.
/// </summary>
public class BookList : MonoBehaviour 
{
		/// <summary>
		/// Null books count as zero.
		/// </summary>
		public int	booksCount
		{
				get
				{
						if (books != null)
						{
								return books.Length;
						}
						return 0;
				}
		}

		public Book[]		books;
}

[System.Serializable]
public class Book
{
		public string		path;
		public string[]		pages;

		/// <summary>
		/// Null pages count as zero.
		/// </summary>
		public int			pagesCount
		{
				get
				{
						if (pages != null)
						{
								return pages.Length;
						}
						return 0;
				}
		}
}
