/// <summary>
/// Plain data holder: one AXOG vehicle; its strings start null until assigned.
/// </summary>
class VehicleEntry527
{
    public string Year;
    public string Make;
    public string Model;
    public int VehicleID;
    public int AppModeID;

    public VehicleEntry527()
    {
    }

    // The model list shows the model.
    public override string ToString() => Model;
}
