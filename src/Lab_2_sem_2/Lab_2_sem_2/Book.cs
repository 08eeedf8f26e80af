namespace ConsoleApplication1
{
    class Book
    {
        public string AuthorName; //автор
        public string Genre;    //жанр
        public int Year;        //дата написания
        public int AmountPages; //кол-во страниц
        public string Name;     //название
        public string Content; //содержание
        public Book(string a)
        {
            Name = a;
        }
        /// <summary>
        /// Both books are added by reference to a fresh library, so a + b gives a two-book list,
        /// and a + a holds one book twice.
        /// </summary>
        public static HomeLibr operator +(Book a, Book b)
        {
            //создание библиотеки, где главное поле - список с книгами, и добавление этих книг в список
            HomeLibr libr = new HomeLibr();
            libr += a;
            libr += b;
            return libr;
        }
    }
}
