/// <summary>
/// What an Avatar shows of a hero: its id, grade, level and stars.
/// </summary>
public class AvatarData
{
    public int heroID;
    public int heroGrade;
    public int heroLevel;
    public int starNum;

    public AvatarData()
    {
    }

    public AvatarData(int heroID, int heroGrade, int heroLevel, int starNum)
    {
        this.heroID = heroID;
        this.heroGrade = heroGrade;
        this.heroLevel = heroLevel;
        this.starNum = starNum;
    }
}
