/*
 * Describes one fixed robot model by subclassing RobotCalc, setting a display string and filling
 * RbtDa with constant parameters. The constructor holds all the logic; nothing is computed except
 * two divisions. Several entries repeat values set elsewhere in the list, so related entries must
 * be edited together.
 */
using System;
using RobotCalc;

namespace SELVATEC
{
    public class SELVATEC1200_5_09_Robot : RobotCalc.RobotCalc
    {
        public SELVATEC1200_5_09_Robot()
        {
            this._rbInfo = "SELVATEC 1200 -5/0.9";
            RbtDa.L_tilthus = 0.082;
            RbtDa.T5a_stat = 8.9271;
            RbtDa.T6b_stat = 3.97305;
            RbtDa.T6c_stat = 4.4145;
            RbtDa.Acc5a = 60.0;
            RbtDa.Acc6b = 60.0;
            RbtDa.Acc6c = 60.0;
            RbtDa.phi5 = 45.0;
            // 15 / 1000 evaluates to 0.015, used for both J0_xy and J0_z.
            RbtDa.J0_xy = 15.0 / 1000.0;
            RbtDa.J0_z = 15.0 / 1000.0;
            RbtDa.T5a_acc = 17.1496129463304;
            RbtDa.T6b_acc = 5.67767059699321;
            RbtDa.T6c_acc = 6.45152288554801;
            RbtDa.phi3 = 5.3;
            RbtDa.L3 = .452951403554002;
            RbtDa.T3_arm = 29.1523963202755;
            RbtDa.T3_arm_limit = 0.0;
            RbtDa.T3_max = 61.0815616659488;
            RbtDa.L_uarm = .448;
            RbtDa.phi2a = 90;
            RbtDa.T2a_damp = 0.00;
            RbtDa.T2a_arm = 119.816180880275;
            RbtDa.T2a_arm_limit = 0.0;
            RbtDa.T2a_max = 175.038210225949;
            RbtDa.phi2b = 90;
            RbtDa.T2b_damp = 0.00;
            RbtDa.T2b_arm = 119.612741114303;
            RbtDa.T2b_arm_limit = 0.0;
            RbtDa.T2b_max = 174.382507041102;
            // T2_max repeats T2a_max, which is the larger of T2a_max and T2b_max.
            RbtDa.T2_max = 175.038210225949;
            RbtDa.J5_max = 0.45;
            RbtDa.J6_max = 0.2;
            RbtDa.THW_max = 5.0;
            RbtDa.THW_min = 0.5;
            RbtDa.wrist_THW_max_0 = 0;
            RbtDa.wrist_THW_max_5 = 0;
            RbtDa.wrist_THW_max_20 = 0;
            // Math.PI / 180.0 is one degree expressed in radians, about 0.01745.
            RbtDa.wrist_phi_min = Math.PI / 180.0;
            RbtDa.wrist_Mmax_tilt = 5.5;
            // The wrist tilt entries repeat values from above: wrist_T6_tilt equals T6b_stat,
            // wrist_T5_tilt equals T5a_stat, and wrist_Tacc5_tilt and wrist_Tacc6_tilt equal
            // T5a_acc and T6b_acc.
            RbtDa.wrist_T6_tilt = 3.97305;
            RbtDa.wrist_T5_tilt = 8.9271;
            RbtDa.wrist_T3_tilt = 31.9291653456733;
            RbtDa.wrist_T2a_tilt = 55.2220293456733;
            RbtDa.wrist_T2b_tilt = 54.7697659267986;
            RbtDa.wrist_Mcent_max = 18.0;
            RbtDa.wrist_Tacc5_tilt = 17.1496129463304;
            RbtDa.wrist_Tacc6_tilt = 5.67767059699321;
            RbtDa.wrist_reach = 0.9;
            RbtDa.wrist_hast_ax1 = 288;
            RbtDa.wrist_hast_procent = .69;
            // These repeat J5_max and J6_max, so a change to either should be mirrored here.
            RbtDa.wrist_Jlimit_5 = 0.45;
            RbtDa.wrist_Jlimit_6 = 0.2;
            RbtDa.wrist_acc5_tilt = 1.0;
            RbtDa.wrist_acc6_tilt = 2.0;
            RbtDa.wrist_phi2a = 90.0;
            RbtDa.wrist_phi2b = 90.0;
            RbtDa.wrist_L3_2b = 0.441905202612862;
            // T4_stat is set to the same value as T5a_stat.
            RbtDa.T4_stat = 8.9271;
            RbtDa.Lof_oarm = 0.042;
        }
    }
}
