/// <summary>
/// The pages of the second-level main menu (MainMenu_Page.pageIndex).
/// </summary>
public enum SecondPageIndex
{
    ePI_Battle = 0,
    SPI_JunTuanGuanLi,
}
