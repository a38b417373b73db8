/*
 * Defines one robot model as a RobotCalc subclass whose constructor only sets an info label and
 * fixed values on the inherited RbtDa data.
 */
using RobotInterface;
using RobotCalcPZ;
namespace SELVATEC
{
  public class SELVATEC260_30_15_Robot : RobotCalc
  {
    public SELVATEC260_30_15_Robot()
    {
      _rbInfo ="SELVATEC260-30/1.5";
      RbtDa.phi3=0;
      RbtDa.T6_stat= 35;
      RbtDa.Acc6=20;
      RbtDa.J0_z=0.5;
      RbtDa.J6_max= 3.75;
      RbtDa.Jmax_ax1=133;
      RbtDa.T6_acc=35;
      RbtDa.T3_arm=87.8112140083815;
      RbtDa.T3_max=278.952968073606;
      RbtDa.L3=0.65;
      RbtDa.L_uarm=0.705;
      RbtDa.T2_max=531.01;
      RbtDa.THW_max=30;
      RbtDa.THW_min=5;
      RbtDa.reach=1.52;
      RbtDa.T1_stat=499;
      RbtDa.maxSpeed_ax1=153;
      RbtDa.maxSpeed_ax6=342;
      RbtDa.T6_bend=196;
      RbtDa.T1_Estop=914;
      RbtDa.Lvxl6=0.091694;
      
      // Lx_balance, F0_balance and Kspring_balance are zero here, while L0_balance repeats the
      // 0.705 used for L_uarm.
      RbtDa.Lx_balance=0;
      RbtDa.Lz_balance=0.1;
      RbtDa.F0_balance=0;
      RbtDa.L0_balance=0.705;
      RbtDa.Kspring_balance=0;
      RbtDa.Cog_x_lowerarm= 0.034;
      RbtDa.Cog_z_lowerarm= 0.3;
      RbtDa.Mass_lowerarm=29.31;
      // The axis 2 limits run from -28 to 85, keeping the minimum below the maximum.
      RbtDa.Min_angle_ax2= -28;
      RbtDa.Max_angle_ax2= 85;
      RbtDa.Mass_upperarm=34.476;
      RbtDa.k_centr=0.439698906436385;
      RbtDa.k_acc=1.0;
      
    }
  }
}
