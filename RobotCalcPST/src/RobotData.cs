/*
 * Holds one robot's identity and numeric parameters as public fields, with no methods, constructor
 * or checks of its own.
 */
using System.Windows.Forms;

using ABB.Robotics.MotionParams.DatFile;

namespace RobotCalcPST
{
  public class RobotData
  {
    public bool Defined; // Initialized with false
    /// <summary>
    /// Without a constructor, Id starts at 0 and Name at null until assigned.
    /// </summary>
    public int Id;
    public string Name;
    /// <summary>
    /// Every double starts at 0.0, so a zero cannot be told apart from an unassigned value.
    /// </summary>
    public double L_tilthus;
    public double T4_stat, T5a_stat, T6b_stat, T6c_stat, phi5;
    public double J0_xy, J0_z, T5a_acc, T6b_acc, T6c_acc, Acc5a, Acc6b, Acc6c;
    public double phi3, L3, Lof_oarm;
    public double T3_arm, T3_arm_limit, T3_max;
    public double L_uarm;
    public double phi2a, T2a_damp, T2a_arm, T2a_arm_limit, T2a_max;
    public double phi2b, T2b_damp, T2b_arm, T2b_arm_limit, T2b_max;
    public double T2_max;
    public double J5_max, J6_max;
    public double THW_max;
    public double THW_min;

    /// <summary>
    /// Fields from here on share the wrist_ prefix.
    /// </summary>
    public double wrist_THW_max_0, wrist_THW_max_5, wrist_THW_max_20;
    public double wrist_phi_min, wrist_Mmax_tilt, wrist_T6_tilt, wrist_T5_tilt, wrist_T3_tilt, wrist_T2a_tilt, wrist_T2b_tilt, wrist_Mcent_max;
    public double wrist_Tacc5_tilt, wrist_Tacc6_tilt, wrist_reach, wrist_hast_ax1, wrist_hast_procent, wrist_Jlimit_5, wrist_Jlimit_6;
    public double wrist_acc5_tilt, wrist_acc6_tilt, wrist_phi2a, wrist_phi2b, wrist_L3_2b;
  }
}
