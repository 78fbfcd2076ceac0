/// <summary>
/// Plain data holder; all three fields start null until assigned.
/// </summary>
class VehicleEntry527
{
    public string Year;
    public string Make;
    public string Model;

    public VehicleEntry527()
    {
    }
}
