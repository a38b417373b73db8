using RobotInterface;
using RobotCalcPZ;

namespace SELVATEC
{
  /// <summary>
  /// Fixed figures for this one arm model only; the generic load calculation in the base class
  /// reads them from RbtDa to judge whether a payload suits the arm.
  /// </summary>
  public class SELVATEC660_180_315_Robot : RobotCalc
  {
    // Class constructor. It add the specific parameters for the current 
    // robot model to the generic ones of the base class.
    public SELVATEC660_180_315_Robot() : base()
    {
      // Model label for this parameter set; keep it matching the figures below.
      _rbInfo = "SELVATEC660-180/3.15";

      RbtDa.phi3 = 0.0;
      RbtDa.T6_stat = 700.0;
      RbtDa.Acc6 = 15.0;
      RbtDa.J0_z = 30.0;
      RbtDa.J6_max = 250.0;
      RbtDa.Jmax_ax1 = 3500.0;
      RbtDa.T6_acc = 700.0;
      RbtDa.T3_arm = 965.195335299162;
      // Torque figures are in Nm, lengths and reach in metres, masses in kg.
      RbtDa.T3_max = 3348.24;   // Motor torque at test interval [Nm]
      RbtDa.L3 = 1.35;	// Lowerarm length in a straigth up position
      RbtDa.L_uarm = 1.28;
      RbtDa.T2_max = 2756.79; // Motor torque at test interval [Nm]
      RbtDa.THW_max = 180.0;
      RbtDa.THW_min = 30.0;
      RbtDa.reach = 3.15;

      RbtDa.T1_stat = 7000.0;
      RbtDa.maxSpeed_ax1 = 130;
      // Axis speeds are in degrees per second.
      RbtDa.maxSpeed_ax6 = 300; // [degress/second]
      RbtDa.T6_bend = 1666;

      RbtDa.T1_Estop = 15000.0;
      RbtDa.Lvxl6 = 0.1451;
      // Counterbalance spring geometry, preload and stiffness used by the load calculation.
      RbtDa.Lx_balance = 0.0397;
      RbtDa.Lz_balance = 0.2822;
      RbtDa.F0_balance = 8145.0;
      RbtDa.L0_balance = 0.995;
      RbtDa.Kspring_balance = 25800;
      RbtDa.Cog_x_lowerarm = 0.044;
      RbtDa.Cog_z_lowerarm = 0.611;
      RbtDa.Mass_lowerarm = 154.6;
      RbtDa.Min_angle_ax2 = -42;
      RbtDa.Max_angle_ax2 = 85;
      RbtDa.Mass_upperarm = 267.47;
      RbtDa.k_centr = 0.892626400755548;
      RbtDa.k_acc = 0.722993775906819;
    }
  }
}
