/*
 * Supplies one robot model's fixed parameter set to the RobotCalc base class. The constructor
 * writes a model label into _rbInfo and assigns literal values to the fields of RbtDa, with no
 * computation or checks. Several values repeat one another exactly, so changing one may require
 * matching changes to its copies.
 */
using RobotInterface;
using RobotCalc;

namespace SELVATEC
{
    public class SELVATEC6790_235_265_Robot : RobotCalc.RobotCalc
    {
        public SELVATEC6790_235_265_Robot()
        {
            // The 2.65 in this label matches the wrist_reach value set below.
            _rbInfo        = "SELVATEC 6790 -235/2.65";

            RbtDa.L_tilthus  = 0.2;
            RbtDa.T5a_stat = 1324.35;
            RbtDa.T6b_stat = 565.53055875;
            RbtDa.T6c_stat = 650.035125;
            RbtDa.Acc5a    = 8;
            RbtDa.Acc6b    = 8;
            RbtDa.Acc6c    = 11;

            RbtDa.phi5     = 45.0;

            RbtDa.J0_xy  = 15.0;
            RbtDa.J0_z   = 15.0;

            // T5a_acc and T6b_acc are repeated exactly as wrist_Tacc5_tilt and wrist_Tacc6_tilt
            // further down.
            RbtDa.T5a_acc = 1704.4568656644;
            RbtDa.T6b_acc = 638.053520265342;
            RbtDa.T6c_acc = 839.301613646945;

            RbtDa.phi3     = 16.0;

            RbtDa.L3       = 1.19181942661046;
            RbtDa.T3_arm       = 1180.43138165514;
            RbtDa.T3_arm_limit = 0.0;
            RbtDa.T3_max       = 5378.10440499547;

            RbtDa.L_uarm     = 1.135;

            RbtDa.phi2a    = 44.0;

            RbtDa.T2a_damp       = -4510.54476274822;
            RbtDa.T2a_arm        = 4364.95173443962;
            RbtDa.T2a_arm_limit  = 0.0;
            RbtDa.T2a_max        = 6201.67476751146;

            RbtDa.phi2b    = -65.0;

            RbtDa.T2b_damp       = 6329.45387658198;
            RbtDa.T2b_arm        = -3064.8382456515;
            RbtDa.T2b_arm_limit  = 0.0;
            RbtDa.T2b_max        = 4957.07321789009;

            // T2_max equals T2a_max, which is the larger of T2a_max (6201.67) and T2b_max
            // (4957.07), so it must be updated if either of those changes.
            RbtDa.T2_max         = 6201.67476751146;

            RbtDa.J5_max   = 250.0;
            RbtDa.J6_max   = 185.0;

            RbtDa.THW_max  = 270.0;
            RbtDa.THW_min  = 20.0;

            RbtDa.wrist_THW_max_0  = 0.0;
            RbtDa.wrist_THW_max_5  = 0.0;
            RbtDa.wrist_THW_max_20 = 0.0;
            RbtDa.wrist_phi_min    = 0.0174532925199433;

            RbtDa.wrist_Mmax_tilt  = 311.0;
            // wrist_T6_tilt and wrist_T5_tilt copy T6b_stat and T5a_stat. T4_stat, set below, also
            // equals T5a_stat.
            RbtDa.wrist_T6_tilt    = 565.53055875;
            RbtDa.wrist_T5_tilt    = 1324.35;
            RbtDa.wrist_T3_tilt    = 4197.67302334034;
            RbtDa.wrist_T2a_tilt   = 6347.26779582006;
            RbtDa.wrist_T2b_tilt   = 1692.45758695961;
            RbtDa.wrist_Mcent_max  = 1191.915;

            RbtDa.wrist_Tacc5_tilt = 1704.4568656644;
            RbtDa.wrist_Tacc6_tilt = 638.053520265342;

            RbtDa.wrist_reach      = 2.65;
            RbtDa.wrist_hast_ax1    = 100;
            RbtDa.wrist_hast_procent= 1.0;

            RbtDa.wrist_Jlimit_5  = 275.0;
            RbtDa.wrist_Jlimit_6  = 250.0;

            RbtDa.wrist_acc5_tilt = 2.42;
            RbtDa.wrist_acc6_tilt = 2.00;

            // These repeat phi2a and phi2b, so both pairs must be edited together.
            RbtDa.wrist_phi2a  = 44.0;
            RbtDa.wrist_phi2b  = -65.0;
            RbtDa.wrist_L3_2b  = 1.19543137904302;

            RbtDa.T4_stat       = 1324.35;
            // Lof_oarm has the same value as L_tilthus (0.2).
            RbtDa.Lof_oarm      = 0.2;

        }
    }
}
