namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Opens windows by name with a view model bound as their content.
    /// </summary>
    public interface IWindowService
    {
        /// <summary>
        /// Pokazuje wskazane okno z przypisanym ViewModel'em
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        /// <param name="nazwa">Nazwa okna do wyświetlenia (np. "Historia")</param>
        void ShowWindow(object viewModel, string nazwa);

        /// <summary>
        /// Pokazuje wskazane okno z przypisanym ViewModel'em, a następnie oczekuje na jego zamknięcie, aby oddac szerokosc domyslna
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        /// <param name="nazwa">Nazwa okna do wyświetlenia (np. "Historia")</param>
        /// <param name="szerokosc">Szerokosc domyslna</param>
        /// <returns></returns>
        double ShowWindowResize(object viewModel, string nazwa, double szerokosc);
    }
}
